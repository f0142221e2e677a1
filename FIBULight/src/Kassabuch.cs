/*
 * Builds and shows a cash book for one payment account of the current club and business year as a
 * read-only grid, and can print it. On Shown, the account combo is filled from the account master,
 * and then Ausgabe_Laden runs. That method glues one large UNION ALL statement from fixed filler
 * rows and one block per ticked month found in Periodensperre, runs it, and copies the result into
 * an all-text table with euro formatting. It then binds that table and styles each grid row by its
 * hidden Typ value. The AusgabeLaden flag, shared by Shown, the combo handler and the refresh
 * button, keeps reloads off until the combo is bound. Connection, user name, club ID and business
 * year all come from the opening MainForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using pelraVik;


namespace FIBU_Light
{
    public partial class Kassabuch : Form
    {
        /// <summary>
        /// The caller must be a MainForm, since the connection, user name, club ID and business
        /// year are all read from it by casting.
        /// </summary>
        public Kassabuch(Form Forminstanz)
        {
            // InitializeComponent has to run before anything else here: it creates the combo, the
            // month checkboxes and the grid that every later handler touches, and it wires the
            // Load, Shown, click and print events.
            InitializeComponent();

            // The opening form is kept rather than copying club ID and business year, so each
            // reload reads the values the main form holds at that moment.
            AusgangsForm = Forminstanz;

            // The same SqlConnection object is handed to every query in this form.
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            // The user name goes along with every query and is also written into the second header
            // row of the list.
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
        }

        string aktuellerbenutzername;
        public string AktuellerBenutzername { get { return aktuellerbenutzername; } set { aktuellerbenutzername = value; } }

        int aktuellebenutzerid;
        /// <summary>
        /// The constructor does not set this, so it keeps the int default of 0 unless a caller
        /// assigns it.
        /// </summary>
        public int AktuelleBenutzerID { get { return aktuellebenutzerid; } set { aktuellebenutzerid = value; } }

        SqlConnection verbindung;
        /// <summary>
        /// Stored as given; each query call receives it together with AktuellerBenutzername.
        /// </summary>
        public SqlConnection Verbindung { get { return verbindung; } set { verbindung = value; } }

        Color hintergrundfarbe;
        public Color Hintergrundfarbe { get { return hintergrundfarbe; } set { hintergrundfarbe = value; } }

        Font schriftart;
        public Font Schriftart { get { return schriftart; } set { schriftart = value; } }

        Form ausgangsform;
        /// <summary>
        /// Every cast to MainForm in this class goes through this property, so assigning a form of
        /// another type makes the next load throw InvalidCastException, which the catch blocks then
        /// show as a message box.
        /// </summary>
        public Form AusgangsForm
        {
            get { return ausgangsform; }
            set { ausgangsform = value; }
        }

        /// <summary>
        /// Nothing runs at Load; the combo binding and first load happen in Kassabuch_Shown.
        /// </summary>
        void Kassabuch_Load(object sender, EventArgs e)
        {

        }

        void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a full reload. Ausgabe_Laden already catches and shows its own exceptions, so this
        /// outer catch only sees errors raised outside it.
        /// </summary>
        void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {
                Ausgabe_Laden();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        bool ausgabeladen;
        /// <summary>
        /// Starts as the bool default false, so the combo and refresh handlers do nothing until
        /// Kassabuch_Shown has bound the combo and set it to true.
        /// </summary>
        public bool AusgabeLaden { get { return ausgabeladen; } set { ausgabeladen = value; } }

        /// <summary>
        /// Loading runs in Shown rather than Load so the form is already visible. The flag blocks
        /// the reload that the combo's SelectedIndexChanged fires while DataSource is being
        /// assigned.
        /// </summary>
        void Kassabuch_Shown(object sender, EventArgs e)
        {
            // Assigning DataSource selects the first item and raises SelectedIndexChanged before
            // DisplayMember and ValueMember are set, so a load at that point would see the whole
            // row object as SelectedValue instead of the account number.
            AusgabeLaden = false;

            // Only payment accounts (Zahlungsmittelkonto = 1) of the current club and business
            // year are listed; Kontonummer is the value that goes into the report query.
            comboBoxZK.DataSource = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                                    SELECT SK.Kontonummer +' - '+ SK.Bezeichnung AS Anzeige, SK.Kontonummer
                                                                    FROM Sachkontenstamm AS SK
                                                                    WHERE SK.Zahlungsmittelkonto = 1 AND 
                                                                    IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @" AND 
                                                                    Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @"", Verbindung, AktuellerBenutzername);
            // These names have to match the column aliases Anzeige and Kontonummer in the query
            // above, otherwise binding the combo fails or shows the wrong text.
            comboBoxZK.DisplayMember = "Anzeige";
            comboBoxZK.ValueMember = "Kontonummer";

            // From here on, changing the account or pressing refresh reloads the list.
            AusgabeLaden = true;

            // If the club has no payment account for the year, the combo is empty, SelectedValue
            // is null, and the list shows only the filler rows with month and year totals of zero.
            Ausgabe_Laden();

        }

        /// <summary>
        /// Rebuilds the whole list from scratch on every call; it is the only place the grid gets
        /// data. It takes the account from comboBoxZK and the months from the ticked checkboxes. A
        /// failure at any step is shown as a message box, and the grid keeps whatever had been
        /// bound and styled up to that point.
        /// </summary>
        public void Ausgabe_Laden()
        {
            try
            {
                // Columns are cleared first so that reloading does not keep the widths and styles
                // from a grid bound to the last table.
                dataGridViewAusgabe.Columns.Clear();

                // The chosen account is put into the SQL text as a string literal, so single
                // quotes are doubled here to keep the literal closed. With no selection,
                // SelectedValue is null and the account becomes an empty string, which matches no
                // account.
                string kontonummer = Convert.ToString(comboBoxZK.SelectedValue).Replace("'", "''");

                // The header and blank filler rows select TOP(1) from Vereinsstamm by club ID, so
                // they exist only while that club row exists; without it the list starts directly
                // with the first month block.
                string sqlabfrage = null;
                // Row order in the grid is the order of the UNION ALL parts: two header rows and
                // two blank rows, then one block per selected month, then the year total, blank
                // rows, the caption and the signature rows. The styling loop below keys on the Typ
                // value of each row, so a new kind of row needs its own Typ string and a matching
                // branch there.
                sqlabfrage = @"
                SELECT TOP(1) 'Header' AS Typ, 
                ''  AS Buchungsdatum, 
                Kurzbezeichnung AS Gegenkonto,
                '' AS Belegnummer, 
                '' AS [Bemerkung (Notiz)], 
                '' AS Einnahmen, 
                '' AS Ausgaben, 
                '' AS Saldo
                FROM Vereinsstamm
                WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                UNION ALL
                SELECT TOP(1) 'Header2' AS Typ, 
                ''  AS Buchungsdatum, 
                '' AS Gegenkonto,
                '' AS Belegnummer, 
                '' AS [Bemerkung (Notiz)], 
                '' AS Einnahmen, 
                '' AS Ausgaben, 
                '' AS Saldo
                FROM Vereinsstamm
                WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, 
                ''  AS Buchungsdatum, 
                '' AS Gegenkonto,
                '' AS Belegnummer, 
                '' AS [Bemerkung (Notiz)], 
                '' AS Einnahmen, 
                '' AS Ausgaben, 
                '' AS Saldo
                FROM Vereinsstamm
                WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, 
                ''  AS Buchungsdatum, 
                '' AS Gegenkonto,
                '' AS Belegnummer, 
                '' AS [Bemerkung (Notiz)], 
                '' AS Einnahmen, 
                '' AS Ausgaben, 
                '' AS Saldo
                FROM Vereinsstamm
                WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                UNION ALL
                ";

                // Months come from the lock table for the club and business year; a month without
                // a row in Periodensperre never appears, even when its checkbox is ticked.
                DataTable dtperiodensperren = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT *
                                                        from Periodensperre
                                                        WHERE IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @" 
                                                        AND Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @"
                                                        ", Verbindung, AktuellerBenutzername);
                // Outer loop over lock rows, inner loop over checkboxes: a month is added once per
                // matching lock row, so two Periodensperre rows with the same Monat would print
                // that month twice.
                foreach (DataRow row in dtperiodensperren.Rows)
                {
                    // Because the outer loop runs over the lock rows, month blocks come out in the
                    // order Periodensperre returns its rows. That query has no ORDER BY, and the
                    // checkbox layout in the panel has no influence on the order.
                    foreach (Control ctrl in panelPerioden.Controls)
                    {
                        // The designer puts only the twelve month checkboxes into panelPerioden,
                        // and the type test keeps the loop working if other controls are added
                        // there.
                        if (ctrl is CheckBox)
                        {
                            // With no box ticked, no month block is added and the list has only
                            // the header rows, the year total and the signature block. The month
                            // heading inside each block is TOP(1) from Buchungsjournal without a
                            // filter, so it appears only while that table holds at least one row
                            // of any club.
                            if (((CheckBox)ctrl).Checked == true)
                            {
                                // Matching is on the visible checkbox text against the Monat
                                // column, so both must spell the month the same way, for example
                                // "Jänner" in both.
                                if (((CheckBox)ctrl).Text == row["Monat"].ToString())
                                {
                                    // Per month this adds a heading row, the booking lines, a
                                    // month total and one blank row. All of them except the blank
                                    // row repeat the month name in Buchungsdatum.
                                    sqlabfrage = sqlabfrage + @"
				
                                SELECT TOP(1) 
                                'Überschrift' AS Typ,
                                '"+ row["Monat"].ToString() +@"' AS Buchungsdatum, 
                                '' AS Gegenkonto,
                                '' AS Belegnummer, 
                                '' AS [Bemerkung (Notiz)], 
                                '' AS Einnahmen, 
                                '' AS Ausgaben, 
                                '' AS Saldo
                                FROM Buchungsjournal

                                UNION ALL

				                SELECT 
                                'Buchungszeile' AS Typ,
								--(CASE WHEN SK.Kontonummer <> '" + kontonummer + @"' THEN Einnahmen.Kontonummer ELSE SK.Kontonummer END) AS Kontonummer,
                                CAST(FORMAT(Einnahmen.Datum, 'd', 'de-de' ) AS nvarchar(500)) AS Buchungsdatum, 
								(CASE WHEN SK.Kontonummer <> '" + kontonummer + @"' THEN SK.Kontonummer + ' - ' + SK.Bezeichnung ELSE Einnahmen.Kontonummer + ' - ' + Einnahmen.Bezeichnung END) AS Gegenkonto,
                                Einnahmen.Belegnummer AS [Belegnummer], 
                                Einnahmen.Buchungstext AS [Bemerkung (Notiz)], 

                                (CASE WHEN (Einnahmen.EinnahmenBetrag) IS NULL THEN 0 
                                ELSE (Einnahmen.EinnahmenBetrag) END) AS Einnahmen, 

                                (CASE WHEN (Einnahmen.AusgabenBetrag) IS NULL THEN 0 
                                ELSE (Einnahmen.AusgabenBetrag) END) AS Ausgaben, 
                                '' AS Saldo

                                FROM 
				                Sachkontenstamm AS SK 
				                INNER JOIN
				                (
							SELECT TOP(10000000000) BJ.Datum,
                                SKGK.Kontonummer AS Kontonummer, BJ.Buchungstext, BJ.Belegnummer,
                                SKGK.Bezeichnung,

                                (CASE WHEN (BJ.Betrag) IS NULL THEN 0 
                                WHEN (SKGGK.[+/-] = '+'  AND SKGGK.Bezeichnung <> 'VERMÖGEN') OR (SKGGK.Bezeichnung = 'VERMÖGEN' AND BJ.[Aufwand/Erfolg-Konto] = '" + kontonummer + @"') THEN (BJ.Betrag)
								 END) AS EinnahmenBetrag, 

                                (CASE WHEN (BJ.Betrag) IS NULL THEN 0 
                                WHEN (SKGGK.[+/-] = '-' AND SKGGK.Bezeichnung <> 'VERMÖGEN') OR (SKGGK.Bezeichnung = 'VERMÖGEN' AND BJ.Zahlungsmittelkonto = '" + kontonummer + @"') THEN (BJ.Betrag) END) AS AusgabenBetrag, 
                                BJ.Wirtschaftsjahr,

                                SKGGK.[+/-], BJ.Zahlungsmittelkonto, BJ.[Aufwand/Erfolg-Konto]
                                FROM Buchungsjournal AS BJ
                                LEFT JOIN Sachkontenstamm AS SK ON (BJ.Zahlungsmittelkonto = SK.Kontonummer OR BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer) AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                                LEFT JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                                LEFT JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                                LEFT JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                                WHERE BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @" AND BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @" AND BJ.Periode = " + row["Periode"].ToString() + @"
								AND SK.Kontonummer = '" + kontonummer + @"'								
				                ) AS Einnahmen ON SK.Kontonummer = Einnahmen.Zahlungsmittelkonto 
                                WHERE SK.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @" AND SK.IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"	

				                UNION ALL
				
                                SELECT  'Monatssumme' AS Typ, 
                                '" + row["Monat"].ToString() + @"' AS Buchungsdatum, 
                                '' AS Gegenkonto,
                                '' AS Belegnummer,
                                '' AS [Bemerkung (Notiz)], 
                                (CASE WHEN SUM(Gesamtsumme.Einnahmen) IS NULL THEN 0 
                                ELSE SUM(Gesamtsumme.Einnahmen) END) AS Einnahmen, 
                                (CASE WHEN SUM(Gesamtsumme.Ausgaben) IS NULL THEN 0 
                                ELSE SUM(Gesamtsumme.Ausgaben) END) AS Ausgaben, 
                                ((CASE WHEN SUM(Gesamtsumme.Einnahmen) IS NULL THEN 0 
                                ELSE SUM(Gesamtsumme.Einnahmen) END) - 
                                (CASE WHEN SUM(Gesamtsumme.Ausgaben) IS NULL THEN 0 
                                ELSE SUM(Gesamtsumme.Ausgaben) END)) AS Saldo

								FROM (SELECT 
                                (CASE WHEN SUM(Einnahmen.EinnahmenBetrag) IS NULL THEN 0 
                                ELSE SUM(Einnahmen.EinnahmenBetrag) END) AS Einnahmen, 
                                (CASE WHEN SUM(Einnahmen.AusgabenBetrag) IS NULL THEN 0 
                                ELSE SUM(Einnahmen.AusgabenBetrag) END) AS Ausgaben, 
                                ((CASE WHEN SUM(Einnahmen.EinnahmenBetrag) IS NULL THEN 0 
                                ELSE SUM(Einnahmen.EinnahmenBetrag) END) - 
                                (CASE WHEN SUM(Einnahmen.AusgabenBetrag) IS NULL THEN 0 
                                ELSE SUM(Einnahmen.AusgabenBetrag) END)) AS Saldo

                                FROM 
				                Sachkontenstamm AS SK 
				                INNER JOIN
				                (
								SELECT TOP(10000000000)

                                (CASE WHEN (BJ.Betrag) IS NULL THEN 0 
                                WHEN (SKGGK.[+/-] = '+'  AND SKGGK.Bezeichnung <> 'VERMÖGEN') OR (SKGGK.Bezeichnung = 'VERMÖGEN' AND BJ.[Aufwand/Erfolg-Konto] = '" + kontonummer + @"') THEN (BJ.Betrag)
								 END) AS EinnahmenBetrag, 

                                (CASE WHEN (BJ.Betrag) IS NULL THEN 0 
                                WHEN (SKGGK.[+/-] = '-' AND SKGGK.Bezeichnung <> 'VERMÖGEN') OR (SKGGK.Bezeichnung = 'VERMÖGEN' AND BJ.Zahlungsmittelkonto = '" + kontonummer + @"') THEN (BJ.Betrag) END) AS AusgabenBetrag, 
                                BJ.Wirtschaftsjahr,

                                SKGGK.[+/-], BJ.Zahlungsmittelkonto, BJ.[Aufwand/Erfolg-Konto]
                                FROM Buchungsjournal AS BJ
                                LEFT JOIN Sachkontenstamm AS SK ON (BJ.Zahlungsmittelkonto = SK.Kontonummer OR BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer) AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                                LEFT JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                                LEFT JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                                LEFT JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                                WHERE BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @" AND BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @" AND BJ.Periode = " + row["Periode"].ToString() + @"
								AND SK.Kontonummer = '" + kontonummer + @"' 										
				                ) AS Einnahmen ON SK.Kontonummer = Einnahmen.Zahlungsmittelkonto
                                WHERE SK.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @" AND SK.IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"	 
                                GROUP BY SK.Wirtschaftsjahr, SK.Kontonummer) AS Gesamtsumme

                                UNION ALL

                                SELECT TOP(1) 'LEER' AS Typ, 
                                ''  AS Buchungsdatum, 
                                '' AS Gegenkonto,
                                '' AS Belegnummer,
                                '' AS [Bemerkung (Notiz)], 
                                '' AS Einnahmen, 
                                '' AS Ausgaben, 
                                '' AS Saldo
                                FROM Vereinsstamm
                                WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"

                                UNION ALL

                        ";

                                }
                            }
                        }
                    }
                }

                // The year total uses the same subquery without the Periode filter, so it covers
                // the whole business year and not only the ticked months.
                sqlabfrage = sqlabfrage + @"
                        SELECT 'Monatssumme' AS Typ, 
                        'Gesamtsumme' AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        (CASE WHEN SUM(Gesamtsumme.Einnahmen) IS NULL THEN 0 
                        ELSE SUM(Gesamtsumme.Einnahmen) END) AS Einnahmen, 
                        (CASE WHEN SUM(Gesamtsumme.Ausgaben) IS NULL THEN 0 
                        ELSE SUM(Gesamtsumme.Ausgaben) END) AS Ausgaben, 
                        ((CASE WHEN SUM(Gesamtsumme.Einnahmen) IS NULL THEN 0 
                        ELSE SUM(Gesamtsumme.Einnahmen) END) - 
                        (CASE WHEN SUM(Gesamtsumme.Ausgaben) IS NULL THEN 0 
                        ELSE SUM(Gesamtsumme.Ausgaben) END)) AS Saldo

						FROM (SELECT 
                        (CASE WHEN SUM(Einnahmen.EinnahmenBetrag) IS NULL THEN 0 
                        ELSE SUM(Einnahmen.EinnahmenBetrag) END) AS Einnahmen, 
                        (CASE WHEN SUM(Einnahmen.AusgabenBetrag) IS NULL THEN 0 
                        ELSE SUM(Einnahmen.AusgabenBetrag) END) AS Ausgaben, 
                        ((CASE WHEN SUM(Einnahmen.EinnahmenBetrag) IS NULL THEN 0 
                        ELSE SUM(Einnahmen.EinnahmenBetrag) END) - 
                        (CASE WHEN SUM(Einnahmen.AusgabenBetrag) IS NULL THEN 0 
                        ELSE SUM(Einnahmen.AusgabenBetrag) END)) AS Saldo

                        FROM 
				        Sachkontenstamm AS SK 
				        INNER JOIN
				        (
						SELECT TOP(10000000000)

                        (CASE WHEN (BJ.Betrag) IS NULL THEN 0 
                        WHEN (SKGGK.[+/-] = '+'  AND SKGGK.Bezeichnung <> 'VERMÖGEN') OR (SKGGK.Bezeichnung = 'VERMÖGEN' AND BJ.[Aufwand/Erfolg-Konto] = '" + kontonummer + @"') THEN (BJ.Betrag)
								 END) AS EinnahmenBetrag, 

                        (CASE WHEN (BJ.Betrag) IS NULL THEN 0 
                        WHEN (SKGGK.[+/-] = '-' AND SKGGK.Bezeichnung <> 'VERMÖGEN') OR (SKGGK.Bezeichnung = 'VERMÖGEN' AND BJ.Zahlungsmittelkonto = '" + kontonummer + @"') THEN (BJ.Betrag) END) AS AusgabenBetrag, 
                        BJ.Wirtschaftsjahr,

                        SKGGK.[+/-], BJ.Zahlungsmittelkonto, BJ.[Aufwand/Erfolg-Konto]
                        FROM Buchungsjournal AS BJ
                        LEFT JOIN Sachkontenstamm AS SK ON (BJ.Zahlungsmittelkonto = SK.Kontonummer OR BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer) AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                        LEFT JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                        LEFT JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                        LEFT JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                        WHERE BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @" AND BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @" 
						AND SK.Kontonummer = '" + kontonummer + @"' 										
				        ) AS Einnahmen ON SK.Kontonummer = Einnahmen.Zahlungsmittelkonto 
                        WHERE SK.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString() + @" AND SK.IDVerein = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"	
                        GROUP BY SK.Wirtschaftsjahr, SK.Kontonummer) AS Gesamtsumme




                        UNION ALL
                        SELECT TOP(1) 'LEER' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                        UNION ALL
                        SELECT TOP(1) 'LEER' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"

                        UNION ALL
                        SELECT TOP(1) 'Beschriftung' AS Typ, 
                        '' AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"

                        UNION ALL
                        SELECT TOP(1) 'LEER' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                        UNION ALL
                        SELECT TOP(1) 'LEER' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                        UNION ALL
                        SELECT TOP(1) 'LEER' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                        UNION ALL
                        SELECT TOP(1) 'Unterschriften' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                        UNION ALL
                        SELECT TOP(1) 'Unterzeichner' AS Typ, 
                        ''  AS Buchungsdatum, 
                        '' AS Gegenkonto,
                        '' AS Belegnummer,
                        '' AS [Bemerkung (Notiz)], 
                        '' AS Einnahmen, 
                        '' AS Ausgaben, 
                        '' AS Saldo
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"
                        ";
                // The statement runs in one call. On booking lines, an amount goes to Einnahmen
                // when the counter account's group is marked '+' and is not VERMÖGEN, or the group
                // is VERMÖGEN and the counter account is the chosen account. It goes to Ausgaben
                // in the mirrored case. A line matching neither shows 0. For example, 50 booked
                // against a group marked '-' shows 0 income and 50 expense. Month Saldo is income
                // minus expense for that month alone, not a running balance.
                DataTable stammdaten = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(sqlabfrage, Verbindung, AktuellerBenutzername);

                // All columns are text, because filler rows carry '' in the amount columns and
                // amounts are shown as already formatted strings.
                DataTable neuesDataTable = new DataTable();

                // Rows.Add below fills values by position, so the order of these columns has to
                // stay in step with the order of the arguments there.
                neuesDataTable.Columns.Add("Typ", typeof(String));
                neuesDataTable.Columns.Add("Buchungsdatum", typeof(String));
                neuesDataTable.Columns.Add("Gegenkonto", typeof(String));
                neuesDataTable.Columns.Add("Belegnummer", typeof(String));
                // The source column "Bemerkung (Notiz)" is renamed to Buchungstext here, and the
                // styling code below addresses it by that name.
                neuesDataTable.Columns.Add("Buchungstext", typeof(String));
                neuesDataTable.Columns.Add("Einnahmen", typeof(String));
                neuesDataTable.Columns.Add("Ausgaben", typeof(String));
                neuesDataTable.Columns.Add("Saldo", typeof(String));

                // Each source row becomes one text row. The amount columns are converted one by
                // one because filler rows, heading rows and total rows carry different kinds of
                // values in them.
                foreach (DataRow rows in stammdaten.Rows)
                {
                    string Einnahmen;
                    string Ausgaben;
                    string Saldo;

                    // Only values that parse as decimal are formatted; filler text such as '' or a
                    // label passes through unchanged.
                    if (Dezimal_Check(rows["Einnahmen"].ToString()))
                    {
                        // Example: 1234.5 becomes "1.234,50 €" under a German culture; the
                        // grouping and decimal signs come from the current culture.
                        Einnahmen = Convert.ToDouble(rows["Einnahmen"]).ToString("###,###,##0.00") + " €";
                    }
                    else
                    {
                        Einnahmen = rows["Einnahmen"].ToString();
                    }

                    // Same conversion for expenses. The pattern always keeps one integer digit and
                    // two decimals, so a month without bookings shows "0,00 €" under a German
                    // culture rather than an empty cell.
                    if (Dezimal_Check(rows["Ausgaben"].ToString()))
                    {
                        Ausgaben = Convert.ToDouble(rows["Ausgaben"]).ToString("###,###,##0.00") + " €";
                    }
                    else
                    {
                        Ausgaben = rows["Ausgaben"].ToString();
                    }
                    // Example for a total row: 300 income and 120 expense give a Saldo of 180,
                    // shown as "180,00 €". A negative balance such as -50 keeps its sign as
                    // "-50,00 €".
                    if (Dezimal_Check(rows["Saldo"].ToString()))
                    {
                        Saldo = Convert.ToDouble(rows["Saldo"]).ToString("###,###,##0.00") + " €";
                    }
                    else
                    {
                        Saldo = rows["Saldo"].ToString();
                    }
                    
                    // Here "Bemerkung (Notiz)" from the query lands in the column named
                    // Buchungstext, and the amount columns take the strings built above in place
                    // of the raw values.
                    neuesDataTable.Rows.Add(
                        rows["Typ"].ToString(),
                        rows["Buchungsdatum"].ToString(),
                        rows["Gegenkonto"].ToString(),
                        rows["Belegnummer"].ToString(),
                        rows["Bemerkung (Notiz)"].ToString(),
                        Einnahmen,
                        Ausgaben,
                        Saldo
                        );
                }


                // Rows are styled after binding, going by the hidden Typ column. This styling is
                // per grid row and is lost whenever the data source is set again, so it has to run
                // after every load.
                dataGridViewAusgabe.DataSource = neuesDataTable;

                // Each Typ value matches at most one of the branches below, since the strings all
                // differ. Value is never null here, because every cell was filled with a ToString
                // result. Rows whose Typ matches no branch keep the grid's default cell style.
                foreach (DataGridViewRow row in dataGridViewAusgabe.Rows)
                {
                    // The top row takes the same dark red that the designer gives the header
                    // panel, so the printed list opens with the form's colour.
                    if (row.Cells["Typ"].Value.ToString() == "Header")
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.ForeColor = Color.White;
                        row.DefaultCellStyle.SelectionForeColor = Color.White;
                        row.Height = 50;
                        row.Cells["Buchungsdatum"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Buchungsdatum"].Style.WrapMode = DataGridViewTriState.True;
                        row.Cells["Gegenkonto"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Einnahmen"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Ausgaben"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Saldo"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        // Buchungsdatum keeps the empty text from the query, and Gegenkonto keeps
                        // the club short name; every other cell of this row is cleared.
                        row.Cells["Belegnummer"].Value = "";
                        row.Cells["Buchungstext"].Value = "";
                        row.Cells["Einnahmen"].Value = "";
                        row.Cells["Ausgaben"].Value = "";
                        // The top row shows the club short name in Gegenkonto and the business
                        // year at the right.
                        row.Cells["Saldo"].Value = "WJ: " + ((MainForm)AusgangsForm).Wirtschaftjahr.ToString();
                        row.Cells["Saldo"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    // The second header row uses the grey and dark red pair that month headings
                    // and totals use as well.
                    if (row.Cells["Typ"].Value.ToString() == "Header2")
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        row.Height = 40;
                        row.Cells["Buchungsdatum"].Style.Font = new Font("Segoe UI", 10);
                        row.Cells["Gegenkonto"].Style.Font = new Font("Segoe UI", 10);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 10);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 10);
                        row.Cells["Einnahmen"].Style.Font = new Font("Segoe UI", 10);
                        row.Cells["Ausgaben"].Style.Font = new Font("Segoe UI", 10);
                        row.Cells["Saldo"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        // The second header row shows the current user and the time the list was
                        // built.
                        row.Cells["Buchungsdatum"].Value = AktuellerBenutzername;
                        row.Cells["Gegenkonto"].Value = "";
                        row.Cells["Belegnummer"].Value = "";
                        row.Cells["Buchungstext"].Value = "";
                        row.Cells["Einnahmen"].Value = "";
                        row.Cells["Ausgaben"].Value = "";
                        // The time stamp is taken while loading, not while printing, so a print
                        // made later still shows the time of the last load, in the current
                        // culture's general date format.
                        row.Cells["Saldo"].Value = DateTime.Now.ToString();
                        row.Cells["Saldo"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Saldo"].Style.WrapMode = DataGridViewTriState.True;
                    }
                    // Only colours are changed here; the row keeps the grid's default font and its
                    // height comes from auto-sizing.
                    if (row.Cells["Typ"].Value.ToString() == "LEER")
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        // Blank rows use white text on white, so any leftover text stays invisible
                        // both on screen and in print.
                        row.DefaultCellStyle.ForeColor = Color.White;
                        row.DefaultCellStyle.SelectionForeColor = Color.White;
                    }
                    // Buchungsdatum keeps the month name from the query, while the other cells are
                    // overwritten with captions, so each month block starts with its own caption
                    // line.
                    if (row.Cells["Typ"].Value.ToString() == "Überschrift")
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        row.Cells["Buchungsdatum"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Gegenkonto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Einnahmen"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Ausgaben"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Saldo"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Einnahmen"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Ausgaben"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Saldo"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The month heading row doubles as the column header, because the grid
                        // hides its own column headers.
                        row.Cells["Gegenkonto"].Value = "Gegenkonto";
                        row.Cells["Belegnummer"].Value = "Belegnummer";
                        row.Cells["Buchungstext"].Value = "Buchungstext";
                        row.Cells["Einnahmen"].Value = "Einnahmen";
                        row.Cells["Ausgaben"].Value = "Ausgaben";
                        row.Cells["Saldo"].Value = "Saldo";
                    }
                    // Booking lines get the smallest font, and their amount cells get a lighter
                    // background than the rest of the row, including while selected.
                    if (row.Cells["Typ"].Value.ToString() == "Buchungszeile")
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(217, 217, 217);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(217, 217, 217);
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;
                        row.Cells["Einnahmen"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The C2 format has no effect here, since the cell values are already
                        // formatted strings rather than numbers.
                        row.Cells["Einnahmen"].Style.Format = "C2";
                        row.Cells["Ausgaben"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Ausgaben"].Style.Format = "C2";
                        row.Cells["Saldo"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Saldo"].Style.Format = "C2";
                        row.Cells["Einnahmen"].Style.BackColor = Color.WhiteSmoke;
                        row.Cells["Ausgaben"].Style.BackColor = Color.WhiteSmoke;
                        row.Cells["Saldo"].Style.BackColor = Color.WhiteSmoke;
                        row.Cells["Einnahmen"].Style.SelectionBackColor = Color.WhiteSmoke;
                        row.Cells["Ausgaben"].Style.SelectionBackColor = Color.WhiteSmoke;
                        row.Cells["Saldo"].Style.SelectionBackColor = Color.WhiteSmoke;
                        row.Cells["Buchungsdatum"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Gegenkonto"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Einnahmen"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Ausgaben"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Saldo"].Style.Font = new Font("Segoe UI", 8);
                        // Saldo is blanked on booking lines; only total rows show a balance.
                        row.Cells["Saldo"].Value = "";
                    }
                    // Both the per-month totals and the year total reach this branch, because the
                    // year total also has Typ 'Monatssumme'; only its Buchungsdatum text,
                    // 'Gesamtsumme', sets it apart.
                    if (row.Cells["Typ"].Value.ToString() == "Monatssumme")
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        row.Cells["Buchungsdatum"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Gegenkonto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Einnahmen"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Ausgaben"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Saldo"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Einnahmen"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Einnahmen"].Style.Format = "C2";
                        row.Cells["Ausgaben"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Ausgaben"].Style.Format = "C2";
                        row.Cells["Saldo"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Saldo"].Style.Format = "C2";
                    }
                    // The caption line carries the confirmation text in Buchungstext and an empty
                    // date template in the Einnahmen column for handwriting.
                    if (row.Cells["Typ"].Value.ToString() == "Beschriftung")
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;
                        row.Cells["Buchungstext"].Value = "Für die Richtigkeit der Einnahmen-/Ausgabenrechnung";
                        row.Cells["Einnahmen"].Value = "__.__.____";
                        row.Cells["Ausgaben"].Value = "";
                        row.Cells["Saldo"].Value = "";
                    }
                    // The query list contains exactly one row of this Typ, so the name lookup
                    // below runs once per load.
                    if (row.Cells["Typ"].Value.ToString() == "Unterschriften")
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;

                        // Names are read once per signature row. Rows[0] throws when the club row
                        // is missing, and the catch then shows an error with the grid partly
                        // styled.
                        DataTable unterzeichnerdaten = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT BVK.Vorname + ' ' + BVK.Nachname AS Kontrolleur, VS.Vorsitzender,
                                                        BVB.Vorname + ' ' + BVB.Nachname AS Benutzer
                                                        FROM Vereinsstamm AS VS
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                                                        WHERE  
                                                        VS.ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"", Verbindung, AktuellerBenutzername);

                        // Reviewer, chairman and user take the first, middle and right-hand
                        // columns, matching the role captions in the row below.
                        row.Cells["Buchungsdatum"].Value = unterzeichnerdaten.Rows[0]["Kontrolleur"].ToString();
                        // The columns between the three names are cleared so that each name stands
                        // alone over its column.
                        row.Cells["Gegenkonto"].Value = "";
                        row.Cells["Belegnummer"].Value = "";
                        row.Cells["Buchungstext"].Value = unterzeichnerdaten.Rows[0]["Vorsitzender"].ToString();
                        row.Cells["Einnahmen"].Value = "";
                        row.Cells["Ausgaben"].Value = "";
                        row.Cells["Saldo"].Value = unterzeichnerdaten.Rows[0]["Benutzer"].ToString();
                        row.Cells["Buchungsdatum"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Gegenkonto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Einnahmen"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Ausgaben"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Saldo"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                    }
                    // The captions go into the same three columns as the names in the row above,
                    // so each printed name sits directly over its role.
                    if (row.Cells["Typ"].Value.ToString() == "Unterzeichner")
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;

                        // This result is not read in this branch; the row only holds fixed role
                        // captions.
                        DataTable unterzeichnerdaten = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT BVK.Vorname + ' ' + BVK.Nachname AS Kontrolleur, VS.Vorsitzender,
                                                        BVB.Vorname + ' ' + BVB.Nachname AS Benutzer
                                                        FROM Vereinsstamm AS VS
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                                                        WHERE 
                                                        VS.ID = " + ((MainForm)AusgangsForm).IDVerein.ToString() + @"", Verbindung, AktuellerBenutzername);

                        row.Cells["Buchungsdatum"].Value = "Rechnungsprüfer";
                        row.Cells["Gegenkonto"].Value = "";
                        row.Cells["Belegnummer"].Value = "";
                        row.Cells["Buchungstext"].Value = "Vorsitzender";
                        row.Cells["Einnahmen"].Value = "";
                        row.Cells["Ausgaben"].Value = "";
                        row.Cells["Saldo"].Value = "Finanzreferent";
                    }
                }
                
                // Widths are set after binding because the columns are generated from the
                // DataTable.
                dataGridViewAusgabe.Columns["Buchungsdatum"].Width = 120;
                // The seven visible widths add up to 1110 pixels (120 + 220 + 100 + 220 + 150 ×
                // 3), just under the grid's designed width of 1134.
                dataGridViewAusgabe.Columns["Gegenkonto"].Width = 220;
                dataGridViewAusgabe.Columns["Belegnummer"].Width = 100;
                dataGridViewAusgabe.Columns["Buchungstext"].Width = 220;
                dataGridViewAusgabe.Columns["Einnahmen"].Width = 150;
                dataGridViewAusgabe.Columns["Ausgaben"].Width = 150;
                dataGridViewAusgabe.Columns["Saldo"].Width = 150;

                // Wrapping is turned on for all visible columns, so long account names or booking
                // texts grow the row height once rows auto-size, and are not cut off.
                dataGridViewAusgabe.Columns["Buchungsdatum"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Gegenkonto"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Belegnummer"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Buchungstext"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Einnahmen"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Ausgaben"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Saldo"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                // Typ drives the styling but must not be shown or printed.
                dataGridViewAusgabe.Columns["Typ"].Visible = false;
                // Rows auto-size to their wrapped content, which also overrides the fixed heights
                // given to the header rows.
                dataGridViewAusgabe.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            }
            catch (Exception ex)
            {
                // The message shows only the exception text; no rollback happens, and the grid
                // stays as far as it got.
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns true when the text parses as decimal under the current culture. Empty or null
        /// text returns false.
        /// </summary>
        public bool Dezimal_Check(string Prüfwert)
        {
            // Stays false unless the parse succeeds.
            bool Erg = false;
            try
            {
                decimal wert;
                wert = 0;
                         
                // The parsed value itself is dropped; only the result flag matters. Under a German
                // culture, "1.234,50" parses, while "Jänner", "Gesamtsumme" and "" do not.
                bool parsedOkay = decimal.TryParse(Prüfwert, out wert);

                if (parsedOkay)
                {
                    Erg = true;
                }
                else
                {
                    Erg = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler in Check: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Erg;
        }

        void ButtonSchließen_Click(object sender, EventArgs e)
        {
            // Closing goes through the form's normal close path; Dispose in the designer part
            // releases the components container.
            Close();
        }

        /// <summary>
        /// Changing the account reloads at once, but only after the first load has been set up in
        /// Shown.
        /// </summary>
        void comboBoxPeriode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Blocks the SelectedIndexChanged that comes from binding the combo in
            // Kassabuch_Shown; after that, every account change rebuilds the list.
            if (AusgabeLaden)
            {
                Ausgabe_Laden();
            }
        }

        void buttonDrucken_Click(object sender, EventArgs e)
        {
            try
            {
                // A new printer object is made on each click, so no settings carry over from an
                // earlier print.
                DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
                printer.Title = "Kassabuch";
                printer.PageNumbers = true;
                printer.PageNumberInHeader = false;
                // Columns are scaled to the page width; landscape gives room for the seven visible
                // columns.
                printer.PorportionalColumns = true;
                printer.HeaderCellAlignment = System.Drawing.StringAlignment.Near;
                // The footer is a fixed text with a small font and 15 units of spacing.
                printer.Footer = "Musterfirma";
                printer.FooterSpacing = 15;
                printer.FooterFont = new Font("Segoe UI", 8);
                printer.PageSettings.Landscape = true;
                // The grid is handed over only after all settings are set, and it prints with the
                // row styles applied by the last load.
                printer.PrintDataGridView(dataGridViewAusgabe);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Drucken des Dokuments: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The page handler draws this bitmap at the top-left corner and throws when it is null, so
        /// it must be set before the document prints.
        /// </summary>
        Bitmap bmp;
        /// <summary>
        /// Runs for each page when printDocument1 prints, also when printPreviewDialog1 renders its
        /// preview, because the designer sets that document on the dialog. HasMorePages stays at
        /// its default false, so a job ends after this one page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(bmp, 0, 0);

        }

        /// <summary>
        /// Ticking or unticking months does not reload the list; the refresh button has to be used.
        /// </summary>
        void buttonAllePerioden_Click(object sender, EventArgs e)
        {
            // Only unticked boxes are changed, so boxes that are already ticked stay untouched.
            foreach (Control ctrl in panelPerioden.Controls)
            {
                if (ctrl is CheckBox)
                {
                    if (((CheckBox)ctrl).Checked == false)
                    {
                        ((CheckBox)ctrl).Checked = true;
                    }
                    
                }
            }
        }

        /// <summary>
        /// After this and a refresh, no month blocks appear, but the year total still covers the
        /// whole business year, because it has no period filter.
        /// </summary>
        void buttonKeinePeriode_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in panelPerioden.Controls)
            {
                if (ctrl is CheckBox)
                {
                    if (((CheckBox)ctrl).Checked == true)
                    {
                        ((CheckBox)ctrl).Checked = false;
                    }

                }
            }
        }

        void buttonAnzeigeAktualisieren_Click(object sender, EventArgs e)
        {
            // The flag check means a click before Kassabuch_Shown has bound the combo does
            // nothing; afterwards each click re-reads account and ticked months.
            if (AusgabeLaden)
            {
                Ausgabe_Laden();
            }
        }
    }
}
