/*
 * Builds a printable booking journal for one club and one fiscal year and shows it in a read-only
 * grid. When the form is shown or the refresh button is clicked, Buchungen_laden assembles one
 * large UNION ALL query. That query holds marker rows tagged in a Typ column, plus booking rows
 * for each month that is both checked in the period panel and listed in Periodensperre. The result
 * is copied into a table of strings with formatted amounts and bound to the grid, and then each
 * row is restyled and partly refilled according to its Typ. The connection and user name are
 * copied from the opening MainForm once, while the club ID and fiscal year are read from it on
 * every load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using pelraVik;

namespace FIBU_Light
{
    public partial class Buchungsjournal : Form
    {
        /// <summary>
        /// User name copied from MainForm in the constructor; it is passed to every query helper
        /// call and printed in the Header2 row of the journal.
        /// </summary>
        private string aktuellerbenutzername;
        private int aktuellebenutzerid;
        /// <summary>
        /// Connection handed over from MainForm; every query in this form runs on it, and this form
        /// never opens, closes or disposes it.
        /// </summary>
        private SqlConnection verbindung;
        private Color hintergrundfarbe;
        private Font schriftart;
        /// <summary>
        /// The form that opened the journal; the code casts it to MainForm whenever it needs the
        /// club ID, fiscal year, connection or user name, so any other form type makes those casts
        /// throw.
        /// </summary>
        private Form ausgangsform;

        public string AktuellerBenutzername
        {
            get { return aktuellerbenutzername; }
            set { aktuellerbenutzername = value; }
        }
        public int AktuelleBenutzerID
        {
            get { return aktuellebenutzerid; }
            set { aktuellebenutzerid = value; }
        }

        public SqlConnection Verbindung
        {
            get { return verbindung; }
            set { verbindung = value; }
        }

        public Color Hintergrundfarbe
        {
            get { return hintergrundfarbe; }
            set { hintergrundfarbe = value; }
        }

        public Font Schriftart
        {
            get { return schriftart; }
            set { schriftart = value; }
        }

        public Form AusgangsForm
        {
            get { return ausgangsform; }
            set { ausgangsform = value; }
        }

        /// <summary>
        /// Builds the controls first, then copies connection and user name from the opener. A
        /// Forminstanz that is not a MainForm makes the cast throw InvalidCastException, and null
        /// makes the property access throw NullReferenceException, so the form cannot be built in
        /// either case.
        /// </summary>
        public Buchungsjournal(Form Forminstanz)
        {
            InitializeComponent();
            AusgangsForm = Forminstanz;
            // These are taken once: if MainForm later replaces its connection or user, this form
            // keeps the old values, unlike IDVerein and Wirtschaftjahr, which Buchungen_laden
            // rereads on every call.
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            this.AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
        }

        /// <summary>
        /// Rebuilds the whole grid in three phases: assemble one SQL text from fixed marker parts
        /// and per-month booking parts, run it and copy the rows into a string table with formatted
        /// amounts, then walk the bound grid rows and style or overwrite cells by Typ. An exception
        /// in any phase jumps to the message box, and the grid keeps whatever state it had reached.
        /// </summary>
        public void Buchungen_laden()
        {
            try
            {
                //DataGridView zurücksetzen
                this.dataGridViewAusgabe.Columns.Clear();

                //Kopfzeilen laden
                string SqlQuery = null;
                // Every part returns the same nine columns in the same order, as UNION ALL
                // requires, and Typ tells the later formatting loop what each row is. TOP(1) over
                // a table gives one row when the table has rows and none otherwise, so the Header
                // part vanishes when no Vereinsstamm row has this club ID, and each marker part
                // over Buchungsjournal vanishes when that table is empty.
                SqlQuery = @"       
                        SELECT TOP(1) 
                        'Header' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto,
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein + @"
                        UNION ALL       
                        SELECT TOP(1) 
                        'Header2' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                ";

                //DataTable befüllen
                DataTable monatsdt = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT *
                                                        from Periodensperre
                                                        WHERE IDVerein = "
                            + ((MainForm)AusgangsForm).IDVerein +
                            " AND Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr
                        + @"
                                                        ", this.Verbindung, AktuellerBenutzername);

                //einzelne Periodentabellen dazu laden
                foreach (DataRow row in monatsdt.Rows)
                {
                    // Each Periodensperre row is compared with every checkbox, so a month is
                    // appended only when its box is checked and its Text equals Monat exactly;
                    // Monat 'Jänner' matches the Jänner box, while a spelling such as 'Januar'
                    // matches none. Months come in the order Periodensperre returns them, not the
                    // checkbox order, and a month listed twice there is appended twice.
                    foreach (Control ctrl in this.panelPerioden.Controls)
                    {
                        if (ctrl is CheckBox)
                        {
                            if (((CheckBox)ctrl).Checked == true)
                            {
                                //Überschrift einfügen, welcher Monat derzeit dargestellt wird
                                if (((CheckBox)ctrl).Text == row["Monat"].ToString())
                                {
                                    // Each selected month adds four parts: an Überschrift row with
                                    // the month name in Datum, one Buchungszeile per booking of
                                    // that Periode for this club and year, a Monatssumme row again
                                    // carrying the month name, and a LEER spacer. The month name
                                    // is embedded as a literal with single quotes doubled. The
                                    // LEFT JOINs keep bookings whose account has no
                                    // Sachkontenstamm entry, but then the concatenated account
                                    // text is NULL and later shows as an empty cell.
                                    SqlQuery = SqlQuery + @"
				
                                UNION ALL
                                SELECT TOP(1) 
                                'Überschrift' AS Typ,
                                '' AS ID,
                                '" + row["Monat"].ToString().Replace("'", "''") + @"' AS Datum, 
                                '' AS Periode, 
                                '' AS Zahlungsmittelkonto, 
                                '' AS [Aufwand/Erfolg-Konto], 
                                '' AS Betrag, 
                                '' AS Belegnummer, 
                                '' AS Buchungstext
                                FROM Buchungsjournal

                                UNION ALL
                                SELECT  
                                'Buchungszeile' AS Typ,     
                                Buchungsjournal.ID, 
                                CAST(FORMAT(Datum, 'd', 'de-de' ) AS nvarchar(500)) AS Datum, 
                                Periode, 
                                Buchungsjournal.Zahlungsmittelkonto+' - '+SKZ.Bezeichnung, 
                                Buchungsjournal.[Aufwand/Erfolg-Konto]+' - '+SKG.Bezeichnung, 
                                Betrag, 
                                Belegnummer, 
                                Buchungstext
                                FROM         Buchungsjournal
								LEFT JOIN Sachkontenstamm AS SKZ ON Buchungsjournal.Zahlungsmittelkonto = SKZ.Kontonummer AND Buchungsjournal.Wirtschaftsjahr = SKZ.Wirtschaftsjahr AND Buchungsjournal.IDVerein = SKZ.IDVerein
								LEFT JOIN Sachkontenstamm AS SKG ON Buchungsjournal.[Aufwand/Erfolg-Konto] = SKG.Kontonummer AND Buchungsjournal.Wirtschaftsjahr = SKG.Wirtschaftsjahr AND Buchungsjournal.IDVerein = SKG.IDVerein
                                WHERE Periode = " + row["Periode"].ToString() + @" AND  Buchungsjournal.IDVerein = " + ((MainForm)AusgangsForm).IDVerein
                                        + @" AND Buchungsjournal.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"

                                UNION ALL		
		
                                SELECT TOP(1) 
                                'Monatssumme' AS Typ,
                                '' AS ID, 
                                '" + row["Monat"].ToString().Replace("'", "''") + @"' AS Datum, 
                                '' AS Periode, 
                                '' AS Zahlungsmittelkonto, 
                                '' AS [Aufwand/Erfolg-Konto], 
                                '' AS Betrag, 
                                '' AS Belegnummer, 
                                '' AS Buchungstext
                                FROM Buchungsjournal

                                UNION ALL       
                                SELECT TOP(1) 
                                'LEER' AS Typ,
                                '' AS ID, 
                                '' AS Datum, 
                                '' AS Periode, 
                                '' AS Zahlungsmittelkonto, 
                                '' AS [Aufwand/Erfolg-Konto], 
                                '' AS Betrag, 
                                '' AS Belegnummer, 
                                '' AS Buchungstext
                                FROM Buchungsjournal
                                ";
                                }
                            }
                        }
                    }
                }

                //letzte Zeilen anhängen
                SqlQuery = SqlQuery + @"

                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'Beschriftung' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal

                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'LEER' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'Unterschriften' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        UNION ALL       
                        SELECT TOP(1) 
                        'Unterzeichner' AS Typ,
                        '' AS ID, 
                        '' AS Datum, 
                        '' AS Periode, 
                        '' AS Zahlungsmittelkonto, 
                        '' AS [Aufwand/Erfolg-Konto], 
                        '' AS Betrag, 
                        '' AS Belegnummer, 
                        '' AS Buchungstext
                        FROM Buchungsjournal
                        ";

                //DataTable befüllen
                DataTable dt = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(SqlQuery, this.Verbindung, AktuellerBenutzername);
                // Every output column is a string, so marker rows, formatted amounts and caption
                // texts can share a column; the query's ID column is carried into Journalnummer.
                DataTable ausdt = new DataTable();
                ausdt.Columns.Add("Typ", typeof(string));

                ausdt.Columns.Add("Datum", typeof(string));
                ausdt.Columns.Add("Journalnummer", typeof(string));
                ausdt.Columns.Add("Periode", typeof(string));
                ausdt.Columns.Add("Zahlungsmittelkonto", typeof(string));
                ausdt.Columns.Add("Aufwand/Erfolg-Konto", typeof(string));
                ausdt.Columns.Add("Betrag", typeof(string));
                ausdt.Columns.Add("Belegnummer", typeof(string));
                ausdt.Columns.Add("Buchungstext", typeof(string));

                //Beträge formatieren
                foreach (DataRow row in dt.Rows)
                {
                    string Betrag = null;
                    // Only values that decimal.TryParse accepts under the current culture are
                    // reformatted, so the empty strings of marker rows pass through unchanged.
                    // Under German settings an amount 1234,5 becomes '1.234,50 €', -50 becomes
                    // '-50,00 €', and 0 becomes '0,00 €' because the pattern ends in 0.00.
                    if (this.Dezimal_Check(row["Betrag"].ToString()) == true)
                    {
                        Betrag = Convert.ToDouble(row["Betrag"]).ToString("###,###,##0.00") + " €";
                    }
                    else
                    {
                        Betrag = row["Betrag"].ToString();
                    }

                    //Zuweisung DT
                    ausdt.Rows.Add(new Object[]
                    {
                       row["Typ"].ToString(),
                       row["Datum"].ToString(),
                       row["ID"].ToString(),
                       row["Periode"].ToString(),
                       row["Zahlungsmittelkonto"].ToString(),
                       row["Aufwand/Erfolg-Konto"].ToString(),
                       Betrag,
                       row["Belegnummer"].ToString(),
                       row["Buchungstext"].ToString()
                    });
                }

                //Source zuweisen am Schluss
                dataGridViewAusgabe.DataSource = ausdt;

                //Formatierung
                foreach (DataGridViewRow row in dataGridViewAusgabe.Rows)
                {
                    //Kopfbereich (Optionen)
                    if (row.Cells["Typ"].Value.ToString() == "Header")
                    {
                        // Header row: a club banner in the same red as the form header. Here and
                        // in every branch below, the selection colours equal the normal colours,
                        // so clicking a row does not visibly highlight it.
                        row.DefaultCellStyle.BackColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.ForeColor = Color.White;
                        row.DefaultCellStyle.SelectionForeColor = Color.White;
                        row.Height = 50;

                        //Verein
                        string Verein = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(@"
                        SELECT TOP(1) 
                        Kurzbezeichnung
                        FROM Vereinsstamm
                        WHERE ID = " + ((MainForm)AusgangsForm).IDVerein + @"
                        ", this.Verbindung, AktuellerBenutzername);
                        // The club's short name comes from its own query against Vereinsstamm and
                        // is placed in the 200-pixel Aufwand/Erfolg-Konto column.
                        row.Cells["Aufwand/Erfolg-Konto"].Value = Verein;

                        // The other cells are blanked, and Buchungstext shows 'WJ: ' followed by
                        // the current fiscal year, right-aligned.
                        row.Cells["Datum"].Value = "";
                        row.Cells["Journalnummer"].Value = "";
                        row.Cells["Betrag"].Value = "";
                        row.Cells["Periode"].Value = "";
                        row.Cells["Buchungstext"].Value = "WJ: " + ((MainForm)AusgangsForm).Wirtschaftjahr;

                        //Formatierung
                        row.Cells["Buchungstext"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                        // Bold 12-point fonts on every visible column except Journalnummer, which
                        // keeps the grid's default font.
                        row.Cells["Datum"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Datum"].Style.WrapMode = DataGridViewTriState.True;
                        row.Cells["Periode"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Zahlungsmittelkonto"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Aufwand/Erfolg-Konto"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Betrag"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                    }

                    //Subheader
                    if (row.Cells["Typ"].Value.ToString() == "Header2")
                    {
                        // Subheader: a grey band with red text, a shade that the Überschrift and
                        // Monatssumme rows reuse.
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        row.Height = 40;

                        row.Cells["Datum"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Periode"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Zahlungsmittelkonto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Aufwand/Erfolg-Konto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Betrag"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);

                        // Records who produced the journal and when: the current user name in
                        // Datum and DateTime.Now, in the current culture's default format, in
                        // Buchungstext, which is right-aligned and may wrap.
                        row.Cells["Datum"].Value = AktuellerBenutzername;
                        row.Cells["Betrag"].Value = "";
                        row.Cells["Journalnummer"].Value = "";
                        row.Cells["Periode"].Value = "";
                        row.Cells["Buchungstext"].Value = DateTime.Now.ToString();
                        //Formatierung
                        row.Cells["Buchungstext"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Buchungstext"].Style.WrapMode = DataGridViewTriState.True;
                    }

                    //Leere Zeile
                    if (row.Cells["Typ"].Value.ToString() == "LEER")
                    {
                        // Spacer rows have white text on white, so whatever the query put into
                        // them stays invisible.
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.White;
                        row.DefaultCellStyle.SelectionForeColor = Color.White;
                    }

                    //Überschriftzeile
                    if (row.Cells["Typ"].Value.ToString() == "Überschrift")
                    {
                        // Month caption row: the query already put the month name into Datum, and
                        // the other cells are overwritten with column captions because the
                        // designer hides the grid's own column headers.
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);

                        //Schriftart
                        row.Cells["Datum"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Journalnummer"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Periode"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Zahlungsmittelkonto"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Aufwand/Erfolg-Konto"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Betrag"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);

                        // Right-aligned so that the Betrag caption lines up over the amounts of
                        // the booking rows below.
                        row.Cells["Betrag"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Periode"].Value = "Periode";
                        row.Cells["Journalnummer"].Value = "Buch.-Nr";
                        row.Cells["Zahlungsmittelkonto"].Value = "Zahlungsmittelkonto";
                        row.Cells["Aufwand/Erfolg-Konto"].Value = "Aufwand/Erfolg-Konto";
                        row.Cells["Betrag"].Value = "Betrag";
                        row.Cells["Belegnummer"].Value = "Belegnummer";
                        row.Cells["Buchungstext"].Value = "Buchungstext";
                    }

                    //Buchungszeile
                    if (row.Cells["Typ"].Value.ToString() == "Buchungszeile")
                    {
                        //Farbe der Zeile
                        var VorzeilenFarbe = System.Drawing.Color.WhiteSmoke;
                        // The stripe colour depends on the previous row's back colour. For the
                        // first grid row, Rows[-1] throws, and the catch keeps WhiteSmoke. After
                        // an Überschrift row (grey 188) the first booking turns WhiteSmoke, the
                        // next LightGray, then WhiteSmoke again, because only a WhiteSmoke
                        // predecessor leads to LightGray. Color equality also tells a named colour
                        // apart from the same ARGB made with FromArgb, so this relies on the named
                        // colours set here.
                        try
                        {
                            VorzeilenFarbe = this.dataGridViewAusgabe.Rows[row.Index - 1].DefaultCellStyle.BackColor;
                        }
                        catch (Exception)
                        {

                        }

                        //Farbe einstellen
                        if (VorzeilenFarbe != System.Drawing.Color.WhiteSmoke)
                        {
                            row.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                            row.DefaultCellStyle.SelectionBackColor = Color.WhiteSmoke;
                            row.DefaultCellStyle.ForeColor = Color.Black;
                            row.DefaultCellStyle.SelectionForeColor = Color.Black;
                        }
                        else
                        {
                            row.DefaultCellStyle.BackColor = Color.LightGray;
                            row.DefaultCellStyle.SelectionBackColor = Color.LightGray;
                            row.DefaultCellStyle.ForeColor = Color.Black;
                            row.DefaultCellStyle.SelectionForeColor = Color.Black;
                        }

                        //Schriftart
                        row.Cells["Betrag"].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        row.Cells["Betrag"].Style.Format = "C2";

                        // Regular 8-point text for booking lines; Journalnummer keeps the
                        // 8.25-point Segoe UI default cell style set in the designer.
                        row.Cells["Datum"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Periode"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Zahlungsmittelkonto"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Aufwand/Erfolg-Konto"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Betrag"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 8);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 8);

                    }

                    //Monatssumme
                    if (row.Cells["Typ"].Value.ToString() == "Monatssumme")
                    {
                        // Closing band of a month in the same grey and red as its caption; the
                        // month name from the query stays in Datum, while Betrag, Journalnummer
                        // and Periode are blanked.
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        row.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        row.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);

                        //Schriftart
                        row.Cells["Datum"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Periode"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Zahlungsmittelkonto"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Aufwand/Erfolg-Konto"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Betrag"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 9, FontStyle.Bold);

                        row.Cells["Betrag"].Value = "";
                        row.Cells["Journalnummer"].Value = "";
                        row.Cells["Periode"].Value = "";
                    }

                    //Beschriftung
                    if (row.Cells["Typ"].Value.ToString() == "Beschriftung")
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;

                        // An attestation line of fixed text, with a placeholder of underscores and
                        // dots in the next column; all other cells except Buchungstext are
                        // blanked.
                        row.Cells["Zahlungsmittelkonto"].Value = "Für die Richtigkeit der Einnahmen-/Ausgabenrechnung";
                        row.Cells["Aufwand/Erfolg-Konto"].Value = "__.__.____";
                        row.Cells["Betrag"].Value = "";
                        row.Cells["Journalnummer"].Value = "";
                        row.Cells["Belegnummer"].Value = "";
                        row.Cells["Datum"].Value = "";
                        row.Cells["Periode"].Value = "";
                    }

                    //Unterschriften
                    if (row.Cells["Typ"].Value.ToString() == "Unterschriften")
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;

                        // Names are concatenated in SQL, so an unmatched LEFT JOIN or a NULL first
                        // or last name gives NULL, which ToString turns into an empty cell. If no
                        // Vereinsstamm row has this club ID, Rows[0] throws, the outer catch
                        // reports it, and the rows after this one stay unstyled.
                        DataTable unterschrdt = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT BVK.Vorname + ' ' + BVK.Nachname AS Kontrolleur, VS.Vorsitzender,
                                                        BVB.Vorname + ' ' + BVB.Nachname AS Benutzer
                                                        FROM Vereinsstamm AS VS
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                                                        WHERE  
                                                        VS.ID = " + ((MainForm)AusgangsForm).IDVerein + @"
                                                        ", this.Verbindung, AktuellerBenutzername);

                        //Schriftart
                        row.Cells["Datum"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Periode"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Zahlungsmittelkonto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Aufwand/Erfolg-Konto"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Betrag"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Belegnummer"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        row.Cells["Buchungstext"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);

                        // The controller's name goes in Datum, the chairman in Zahlungsmittelkonto
                        // and the booking user in Belegnummer; the Unterzeichner row that follows
                        // puts its role captions in these same three columns.
                        row.Cells["Datum"].Value = unterschrdt.Rows[0]["Kontrolleur"].ToString();
                        row.Cells["Periode"].Value = "";
                        row.Cells["Journalnummer"].Value = "";
                        row.Cells["Zahlungsmittelkonto"].Value = unterschrdt.Rows[0]["Vorsitzender"].ToString();
                        row.Cells["Aufwand/Erfolg-Konto"].Value = "";
                        row.Cells["Betrag"].Value = "";
                        row.Cells["Belegnummer"].Value = unterschrdt.Rows[0]["Benutzer"].ToString();
                    }

                    //Unterzeichner
                    if (row.Cells["Typ"].Value.ToString() == "Unterzeichner")
                    {
                        // Caption row for the signatures, plain black on white like the
                        // Unterschriften row above it.
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.SelectionBackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                        row.DefaultCellStyle.SelectionForeColor = Color.Black;

                        DataTable unterzeichnerdt = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT BVK.Vorname + ' ' + BVK.Nachname AS Kontrolleur, VS.Vorsitzender,
                                                        BVB.Vorname + ' ' + BVB.Nachname AS Benutzer
                                                        FROM Vereinsstamm AS VS
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                                                        WHERE 
                                                        VS.ID = " + ((MainForm)AusgangsForm).IDVerein + @"
                                                        ", this.Verbindung, AktuellerBenutzername);

                        // Role captions sit in the same columns as the names in the Unterschriften
                        // row, so each name shows directly above its role.
                        row.Cells["Datum"].Value = "Rechnungsprüfer";
                        row.Cells["Periode"].Value = "";
                        row.Cells["Journalnummer"].Value = "";
                        row.Cells["Zahlungsmittelkonto"].Value = "Vorsitzender";
                        row.Cells["Aufwand/Erfolg-Konto"].Value = "";
                        row.Cells["Betrag"].Value = "";
                        row.Cells["Belegnummer"].Value = "Finanzreferent";
                    }
                }

                // Widths are set after binding because the grid generates its columns from ausdt
                // when DataSource is set; Betrag keeps its generated width.
                dataGridViewAusgabe.Columns["Datum"].Width = 90;
                dataGridViewAusgabe.Columns["Journalnummer"].Width = 60;
                dataGridViewAusgabe.Columns["Periode"].Width = 60;
                dataGridViewAusgabe.Columns["Zahlungsmittelkonto"].Width = 200;
                dataGridViewAusgabe.Columns["Aufwand/Erfolg-Konto"].Width = 200;
                dataGridViewAusgabe.Columns["Belegnummer"].Width = 100;
                dataGridViewAusgabe.Columns["Buchungstext"].Width = 150;

                //Beschriftbarkeit
                dataGridViewAusgabe.Columns["Datum"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Wrapping on the text columns, together with the AllCells row autosizing below,
                // lets long account names or booking texts raise the row height instead of being
                // cut off; Journalnummer is not set to wrap.
                dataGridViewAusgabe.Columns["Periode"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Zahlungsmittelkonto"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Aufwand/Erfolg-Konto"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Betrag"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Belegnummer"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dataGridViewAusgabe.Columns["Buchungstext"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                //Ausblenden
                dataGridViewAusgabe.Columns["Typ"].Visible = false;

                // Set after all values, fonts and wrap modes are in place, so row heights fit the
                // final content of every row, marker rows included.
                dataGridViewAusgabe.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            }
            catch (Exception ex)
            {
                // Errors from queries, an empty Unterschriften result or a missing column all end
                // up here; the message shows only the exception text.
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when the text parses as a decimal under the current culture, for example
        /// '12,50' with German settings; null, empty text or words return false. Buchungen_laden
        /// uses it to decide which Betrag values receive the amount format.
        /// </summary>
        public bool Dezimal_Check(string Prüfwert)
        {
            bool erfolg = false;
            try
            {
                //Betragsfelder auf korrekten Typ prüfen
                decimal resultBetrag;
                bool successBetrag = decimal.TryParse(Prüfwert, out resultBetrag);
                if (successBetrag == true)
                {
                    erfolg = true;
                }
                else
                {
                    erfolg = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler in Check: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return erfolg;
        }

        /// <summary>
        /// Left empty; the grid is filled in Shown, so the form is already visible while the
        /// queries run.
        /// </summary>
        private void Buchungsjournal_Load(object sender, EventArgs e)
        {

        }

        private void Buchungsjournal_Shown(object sender, EventArgs e)
        {
            // Each time the form is shown, the journal is rebuilt from the months checked at that
            // moment; the designer checks only Jänner at start.
            this.Buchungen_laden();
        }

        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks every month box in the period panel. The grid is not reloaded here; the new
        /// selection takes effect when Anzeige aktualisieren is clicked.
        /// </summary>
        private void buttonAllePerioden_Click(object sender, EventArgs e)
        {
            //Alle Perioden auswählen
            foreach (Control ctrl in this.panelPerioden.Controls)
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
        /// Unchecks every month box. A reload after this shows only the marker parts that come
        /// before and after the month sections.
        /// </summary>
        private void buttonKeinePeriode_Click(object sender, EventArgs e)
        {
            //keine Perioden auswählen
            foreach (Control ctrl in this.panelPerioden.Controls)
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

        /// <summary>
        /// Prints the grid as currently displayed through DGVPrinter, in landscape, with a title,
        /// page numbers in the footer rather than the header, columns scaled proportionally, and a
        /// fixed footer text in 8-point Segoe UI. Printing reads only what is in the grid, so the
        /// journal must be loaded first, and the printout shows the month selection of the last
        /// load.
        /// </summary>
        private void buttonDrucken_Click(object sender, EventArgs e)
        {
            try
            {
                DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
                printer.Title = "Buchungsjournal";
                printer.PageNumbers = true;
                printer.PageNumberInHeader = false;
                printer.PorportionalColumns = true;
                printer.HeaderCellAlignment = StringAlignment.Near;
                printer.Footer = "Muster AG";
                printer.FooterSpacing = 15;
                printer.FooterFont = new Font("Segoe UI", 8);
                printer.PageSettings.Landscape = true;
                printer.PrintDataGridView(dataGridViewAusgabe);
            }
            catch (Exception ex)
            {
                // A printing failure is reported in a message box, and the form stays open with
                // its grid unchanged.
                MessageBox.Show("Fehler beim Drucken des Dokuments: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler of the 'beenden' button from the designer; it closes the journal form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonAnzeigeAktualisieren_Click(object sender, EventArgs e)
        {
            // Rebuilds the journal from the current checkbox selection and the club ID and fiscal
            // year that MainForm holds at this moment.
            this.Buchungen_laden();
        }
    }
}
