/*
 * Builds, for one club, one business year and one selected period, a formatted statement with
 * EINNAHMEN, AUSGABEN, VERMÖGEN, FORDERUNGEN and VERBINDLICHKEITEN blocks plus a signature block,
 * and shows it in dataGridViewAusgabe. Ausgabe_Laden first reads Periodensperre to set two status
 * icons. It then runs one large UNION ALL query whose rows each carry a Typ tag and three balance
 * columns: the selected period, the whole year and the prior year. Those rows are copied into a
 * DataTable of strings, with numbers turned into euro text, and that table becomes the grid's
 * DataSource. A second pass over the grid rows styles each row by its Typ and overwrites some
 * cells with captions, the user name, a timestamp and signatory names from a further query. Club
 * ID and year come from the owning form cast to MainForm, the period from comboBoxPeriode, and
 * every query goes through pelraVik_Abfrage with the form's Verbindung and AktuellerBenutzername.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FIBU_Light
{
    public partial class EinnahmenAusgabenRechnung : Form
    {
        /// <summary>
        /// Rebuilds the whole report on every call: the grid's columns are cleared and a newly
        /// built DataTable is bound, so nothing from an earlier call survives in the grid. The two
        /// status labels are the exception, because they are only touched when a lock row exists.
        /// AusgangsForm must really be a MainForm, since every SQL string and column name casts it
        /// to read IDVerein and Wirtschaftjahr; any other type makes the cast throw, and the catch
        /// block reports it. comboBoxPeriode must hold a selection. Its SelectedValue is spliced
        /// into the SQL filters, and a null there concatenates as nothing, leaving the Periode
        /// comparison without a value. Its Text is part of three column names.
        /// </summary>
        public void Ausgabe_Laden()
        {
            // Every step runs inside this one try: the lock check, the report query, the copy into
            // the string table, the binding and the per-row styling with its extra queries. A
            // failure at any point skips the remaining steps and only shows the message from the
            // catch block. Work already done stays as it is, such as a newly bound DataSource,
            // rows already styled or labels already switched.
            try
            {
                //####################################################################################################################
                //## Vollständigkeit prüfen
                DataTable Vollständigkeit_DT = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                                    SELECT (CASE WHEN Abgeschlossen IS NULL THEN  0 ELSE Abgeschlossen END) AS Abgeschlossen,(CASE WHEN Freigabe IS NULL THEN  0 ELSE Freigabe END) AS Freigabe
                                                                    FROM Periodensperre
                                                                    WHERE IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                                                                    AND Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr +
                                                                    @" AND Periode = " + comboBoxPeriode.SelectedValue + @"", Verbindung, AktuellerBenutzername);

                // Periodensperre is read for the club, the year and the period's SelectedValue,
                // and both flags are mapped from NULL to 0 in the SQL. When no row matches, this
                // branch is skipped, so both labels keep whatever image and visibility they had
                // before the call, because nothing else in this method sets them. When several
                // rows match, only the first returned row is read. A row whose flags were never
                // set reads as not closed and not released.
                if (Vollständigkeit_DT.Rows.Count > 0)
                {
                    // The flag is tested through its string form: only the exact text "0" counts
                    // as not closed. Any other text, such as "1" or a larger number, falls to the
                    // else branch and shows the OK icon.
                    if (Vollständigkeit_DT.Rows[0]["Abgeschlossen"].ToString() == "0")
                    {
                        // dialog_close stands for Abgeschlossen being 0 (or NULL, mapped to 0 by
                        // the query).
                        labelPeriodenabschluss.Image = Properties.Resources.dialog_close;
                    }
                    else
                    {
                        // dialog_ok_21 is used for every non-"0" value of Abgeschlossen.
                        labelPeriodenabschluss.Image = Properties.Resources.dialog_ok_21;
                    }

                    // Freigabe is tested the same way and drives labelKontrolleur independently,
                    // so a closed period can still show an open release, and the other way round.
                    if (Vollständigkeit_DT.Rows[0]["Freigabe"].ToString() == "0")
                    {
                        // dialog_close for Freigabe 0 or NULL.
                        labelKontrolleur.Image = Properties.Resources.dialog_close;
                    }
                    else
                    {
                        // Any other Freigabe value shows the OK icon on labelKontrolleur.
                        labelKontrolleur.Image = Properties.Resources.dialog_ok_21;
                    }

                    // Both labels are only made visible once a lock row exists for the chosen
                    // period, and nothing here hides them again. After one period with a lock row,
                    // a later call for a period without one leaves them visible with the old
                    // icons.
                    labelPeriodenabschluss.Visible = true;
                    labelKontrolleur.Visible = true;
                }
                //####################################################################################################################


                dataGridViewAusgabe.Columns.Clear();
                // Suchausdruck zusammensetzen.
                DataTable Konten_DT = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"

                SELECT TOP(1) 'Header' AS Typ, Kurzbezeichnung  AS Sachkontengruppe, 
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Vereinsstamm
                WHERE ID = " + ((MainForm)AusgangsForm).IDVerein + @"
                UNION ALL
                SELECT TOP(1) 'Header2' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],                
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],                
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Einnahmen  ################################################################################################
                SELECT TOP(1) 'Überschrift' AS Typ, 'EINNAHMEN' AS Sachkontengruppe,   
                " + comboBoxPeriode.SelectedValue + @",
                " + ((MainForm)AusgangsForm).Wirtschaftjahr + @",
                " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"
                FROM Buchungsjournal

                UNION ALL

                SELECT 'Einzelkonto' AS Typ, SK.Kontonummer+' - '+SK.Bezeichnung AS Sachkontengruppe,
				 (CASE WHEN (PeriodenSpalte.Betrag) IS NULL THEN 0 ELSE (PeriodenSpalte.Betrag) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"], 
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 ELSE SUM(BJ.Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"  AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" GROUP BY SK.Kontonummer, SK.Bezeichnung
                ) AS BJVJ ON BJ.[Aufwand/Erfolg-Konto] = BJVJ.Kontonummer
				LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"  AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @" GROUP BY SK.Kontonummer, SK.Bezeichnung, BJ.Periode
                ) AS [PeriodenSpalte] ON BJ.[Aufwand/Erfolg-Konto] = PeriodenSpalte.Kontonummer
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                GROUP BY SK.Kontonummer,SK.Bezeichnung,BJVJ.Betrag, PeriodenSpalte.Betrag

                UNION ALL

                SELECT 'Summe' AS Typ, 'SUMME EINNAHMEN' AS Sachkontengruppe,  
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL



                --#################### Ausgaben  ################################################################################################
                SELECT TOP(1) 'Überschrift' AS Typ, 'AUSGABEN' AS Sachkontengruppe,   
                " + comboBoxPeriode.SelectedValue + @",
                " + ((MainForm)AusgangsForm).Wirtschaftjahr + @",
                " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"
                FROM Buchungsjournal

                UNION ALL

                SELECT 'Einzelkonto' AS Typ, SK.Kontonummer+' - '+SK.Bezeichnung AS Sachkontengruppe, 				 
                (CASE WHEN (PeriodenSpalte.Betrag) IS NULL THEN 0 ELSE (PeriodenSpalte.Betrag) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"], 
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 ELSE SUM(BJ.Betrag)  END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" GROUP BY SK.Kontonummer, SK.Bezeichnung
                ) AS BJVJ ON BJ.[Aufwand/Erfolg-Konto] = BJVJ.Kontonummer
				LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"  AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @" GROUP BY SK.Kontonummer, SK.Bezeichnung, BJ.Periode
                ) AS [PeriodenSpalte] ON BJ.[Aufwand/Erfolg-Konto] = PeriodenSpalte.Kontonummer
                
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                GROUP BY SK.Kontonummer,SK.Bezeichnung,BJVJ.Betrag, PeriodenSpalte.Betrag

                UNION ALL

                SELECT 'Summe' AS Typ, 'SUMME AUSGABEN' AS Sachkontengruppe, 
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Einnahmen Summe ################################################################################################
                SELECT 'Summe' AS Typ, 'SUMME EINNAHMEN (+)' AS Sachkontengruppe, 
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Ausgaben Summe  ################################################################################################
                SELECT 'Summe' AS Typ, 'SUMME AUSGABEN (-)' AS Sachkontengruppe,
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Jahresüberschuss  ################################################################################################
                SELECT 'Gesamtsumme' AS Typ,  'JAHRES -ÜBERSCHUSS/-FEHLBETRAG' AS Sachkontengruppe,
                Einnahmen.[Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]-Ausgaben.[Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"] AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                Einnahmen.[Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]-Ausgaben.[Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"] AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]
                , Einnahmen.[Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]-Ausgaben.[Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"] AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM 
                (
                SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'EINNAHMEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                ) AS Einnahmen

                CROSS JOIN
                (
                SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'AUSGABEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                ) AS Ausgaben

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL



                --#################### Vermögen  ################################################################################################
                SELECT TOP(1) 'Überschrift' AS Typ, 'VERMÖGEN' AS Sachkontengruppe,   
                " + comboBoxPeriode.SelectedValue + @",
                " + ((MainForm)AusgangsForm).Wirtschaftjahr + @",
                " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"
                FROM Buchungsjournal


                UNION ALL
                
                SELECT 'Einzelkonto' AS Typ, BuJ.Kontonummer +' - '+ BuJ.Bezeichnung AS Sachkontengruppe,  
                (CASE WHEN (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]

                FROM (
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJ

				LEFT JOIN (
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BuJGegen ON BuJ.Kontonummer = BuJGegen.Kontonummer AND BuJ.IDVerein = BuJGegen.IDVerein


                LEFT JOIN (SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer FROM (
                SELECT BJ.IDVerein,
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJVJ GROUP BY IDVerein,Kontonummer) AS BJVJ ON BuJ.Kontonummer = BJVJ.Kontonummer AND BuJ.IDVerein = BJVJ.IDVerein


                LEFT JOIN (
                SELECT BJ.IDVerein,
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BJVJGegen ON BuJ.Kontonummer = BJVJGegen.Kontonummer AND BuJ.IDVerein = BJVJGegen.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer ,SKGGK.Bezeichnung
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTT ON BuJ.Kontonummer = TTT.Kontonummer AND BuJ.IDVerein = TTT.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer 
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTTGegen ON BuJ.Kontonummer = TTTGegen.Kontonummer AND BuJ.IDVerein = TTTGegen.IDVerein 

                GROUP BY BJVJ.Betrag, BuJ.Wirtschaftsjahr, TTT.Betrag, BuJGegen.Betrag, TTTGegen.Betrag, BJVJGegen.Betrag, Buj.Kontonummer,BuJ.Bezeichnung



                UNION ALL

                SELECT  
				Typ, Sachkontengruppe,
				SUM([Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				SUM([Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				SUM([Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
				FROM(
				SELECT 'Summe' AS Typ, 'SUMME VERMÖGEN' AS Sachkontengruppe,   
                (CASE WHEN (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]

                FROM (
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJ

				LEFT JOIN (
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BuJGegen ON BuJ.Kontonummer = BuJGegen.Kontonummer AND BuJ.IDVerein = BuJGegen.IDVerein


                LEFT JOIN (SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer FROM (
                SELECT BJ.IDVerein,
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJVJ GROUP BY IDVerein,Kontonummer) AS BJVJ ON BuJ.Kontonummer = BJVJ.Kontonummer AND BuJ.IDVerein = BJVJ.IDVerein


                LEFT JOIN (
                SELECT BJ.IDVerein,
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BJVJGegen ON BuJ.Kontonummer = BJVJGegen.Kontonummer AND BuJ.IDVerein = BJVJGegen.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer ,SKGGK.Bezeichnung
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTT ON BuJ.Kontonummer = TTT.Kontonummer AND BuJ.IDVerein = TTT.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer 
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTTGegen ON BuJ.Kontonummer = TTTGegen.Kontonummer AND BuJ.IDVerein = TTTGegen.IDVerein 

                GROUP BY BJVJ.Betrag, BuJ.Wirtschaftsjahr, TTT.Betrag, BuJGegen.Betrag, TTTGegen.Betrag, BJVJGegen.Betrag, Buj.Kontonummer,BuJ.Bezeichnung
                ) AS Gesamt GROUP BY Typ,Sachkontengruppe




                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Forderungen  ################################################################################################
                SELECT TOP(1) 'Überschrift' AS Typ, 'FORDERUNGEN' AS Sachkontengruppe,   
                " + comboBoxPeriode.SelectedValue + @",
                " + ((MainForm)AusgangsForm).Wirtschaftjahr + @",
                " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"
                FROM Buchungsjournal

                UNION ALL

                SELECT 'Einzelkonto' AS Typ, SK.Kontonummer+' - '+SK.Bezeichnung AS Sachkontengruppe,
				 (CASE WHEN (PeriodenSpalte.Betrag) IS NULL THEN 0 ELSE (PeriodenSpalte.Betrag) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"], 
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 ELSE SUM(BJ.Betrag)  END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" GROUP BY SK.Kontonummer, SK.Bezeichnung
                ) AS BJVJ ON BJ.[Zahlungsmittelkonto] = BJVJ.Kontonummer
				LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"  AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @" GROUP BY SK.Kontonummer, SK.Bezeichnung, BJ.Periode
                ) AS [PeriodenSpalte] ON BJ.[Zahlungsmittelkonto] = PeriodenSpalte.Kontonummer
                
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                GROUP BY SK.Kontonummer,SK.Bezeichnung,BJVJ.Betrag, PeriodenSpalte.Betrag

                UNION ALL

                SELECT 'Summe' AS Typ, 'SUMME FORDERUNGEN' AS Sachkontengruppe, 
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL                
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Verbindlichkeiten  ################################################################################################
                SELECT TOP(1) 'Überschrift' AS Typ, 'VERBINDLICHKEITEN' AS Sachkontengruppe,   
                " + comboBoxPeriode.SelectedValue + @",
                " + ((MainForm)AusgangsForm).Wirtschaftjahr + @",
                " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"
                FROM Buchungsjournal

                UNION ALL

                SELECT 'Einzelkonto' AS Typ, SK.Kontonummer+' - '+SK.Bezeichnung AS Sachkontengruppe, 
				 (CASE WHEN (PeriodenSpalte.Betrag) IS NULL THEN 0 ELSE (PeriodenSpalte.Betrag) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"], 
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 ELSE SUM(BJ.Betrag)  END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" GROUP BY SK.Kontonummer, SK.Bezeichnung
                ) AS BJVJ ON BJ.[Zahlungsmittelkonto] = BJVJ.Kontonummer
				LEFT JOIN (
                SELECT SK.Kontonummer, SK.Bezeichnung,(CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS Betrag FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"  AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @" GROUP BY SK.Kontonummer, SK.Bezeichnung, BJ.Periode
                ) AS [PeriodenSpalte] ON BJ.[Zahlungsmittelkonto] = PeriodenSpalte.Kontonummer
                
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                GROUP BY SK.Kontonummer,SK.Bezeichnung,BJVJ.Betrag, PeriodenSpalte.Betrag

                UNION ALL

                SELECT 'Summe' AS Typ, 'SUMME VERBINDLICHKEITEN' AS Sachkontengruppe, 
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL



                --#################### Vermögen Summe  ################################################################################################

                SELECT  
				Typ, Sachkontengruppe,
				SUM([Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				SUM([Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				SUM([Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
				FROM(
				SELECT 'Summe' AS Typ, 'SUMME VERMÖGEN (+)' AS Sachkontengruppe,   
                (CASE WHEN (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]

                FROM (
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJ

				LEFT JOIN (
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BuJGegen ON BuJ.Kontonummer = BuJGegen.Kontonummer AND BuJ.IDVerein = BuJGegen.IDVerein


                LEFT JOIN (SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer FROM (
                SELECT BJ.IDVerein,
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJVJ GROUP BY IDVerein,Kontonummer) AS BJVJ ON BuJ.Kontonummer = BJVJ.Kontonummer AND BuJ.IDVerein = BJVJ.IDVerein


                LEFT JOIN (
                SELECT BJ.IDVerein,
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BJVJGegen ON BuJ.Kontonummer = BJVJGegen.Kontonummer AND BuJ.IDVerein = BJVJGegen.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer ,SKGGK.Bezeichnung
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTT ON BuJ.Kontonummer = TTT.Kontonummer AND BuJ.IDVerein = TTT.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer 
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTTGegen ON BuJ.Kontonummer = TTTGegen.Kontonummer AND BuJ.IDVerein = TTTGegen.IDVerein 

                GROUP BY BJVJ.Betrag, BuJ.Wirtschaftsjahr, TTT.Betrag, BuJGegen.Betrag, TTTGegen.Betrag, BJVJGegen.Betrag, Buj.Kontonummer,BuJ.Bezeichnung
                ) AS Gesamt GROUP BY Typ,Sachkontengruppe



                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Forderungen Summe  ################################################################################################
                SELECT 'Summe' AS Typ, 'SUMME FORDERUNGEN (+)' AS Sachkontengruppe,
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Verbindlichkeiten Summe  ################################################################################################
                SELECT 'Summe' AS Typ, 'SUMME VERBINDLICHKEITEN (-)' AS Sachkontengruppe,
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL




                --#################### Reinvermögen  ################################################################################################
                SELECT 'Gesamtsumme' AS Typ, 'REINVERMÖGEN DAHER' AS Sachkontengruppe, 
                (Vermögen.[Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]+Forderungen.[Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"])-Verbindlichkeiten.[Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"] 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (Vermögen.[Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]+Forderungen.[Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"])-Verbindlichkeiten.[Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"] AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (Vermögen.[Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]+Forderungen.[Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"])-Verbindlichkeiten.[Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"] AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM
                (
                SELECT  
				Typ, Sachkontengruppe,
				SUM([Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				SUM([Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"]) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
				SUM([Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
				FROM(
				SELECT 'Summe' AS Typ, 'SUMME VERMÖGEN (+)' AS Sachkontengruppe,   
                (CASE WHEN (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (TTT.Betrag) IS NULL THEN 0 ELSE (TTT.Betrag) END) + (CASE WHEN (TTTGegen.Betrag) IS NULL THEN 0 ELSE (TTTGegen.Betrag) END) END) AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN SUM(BuJ.Betrag) IS NULL THEN 0 ELSE SUM(BuJ.Betrag) END) + (CASE WHEN (BuJGegen.Betrag) IS NULL THEN 0 ELSE (BuJGegen.Betrag) END) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) = 0 THEN 0 
                ELSE (CASE WHEN (BJVJ.Betrag) IS NULL THEN 0 ELSE (BJVJ.Betrag) END) + (CASE WHEN (BJVJGegen.Betrag) IS NULL THEN 0 ELSE (BJVJGegen.Betrag) END) END) AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]

                FROM (
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJ

				LEFT JOIN (
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BuJGegen ON BuJ.Kontonummer = BuJGegen.Kontonummer AND BuJ.IDVerein = BuJGegen.IDVerein


                LEFT JOIN (SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer FROM (
                SELECT BJ.IDVerein,
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer,SKGGK.Bezeichnung
                ) AS BuJVJ GROUP BY IDVerein,Kontonummer) AS BJVJ ON BuJ.Kontonummer = BJVJ.Kontonummer AND BuJ.IDVerein = BJVJ.IDVerein


                LEFT JOIN (
                SELECT BJ.IDVerein,
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                SUM(BJ.Betrag) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer
                ) AS BJVJGegen ON BuJ.Kontonummer = BJVJGegen.Kontonummer AND BuJ.IDVerein = BJVJGegen.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.Zahlungsmittelkonto AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
				WHEN SKGGK.Bezeichnung = 'VERMÖGEN' THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.Zahlungsmittelkonto = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.Zahlungsmittelkonto, SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer ,SKGGK.Bezeichnung
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTT ON BuJ.Kontonummer = TTT.Kontonummer AND BuJ.IDVerein = TTT.IDVerein

				LEFT JOIN 
				(SELECT IDVerein,SUM(Betrag) AS Betrag, Kontonummer
				FROM
				(
                SELECT BJ.IDVerein, 
                BJ.[Aufwand/Erfolg-Konto] AS Kontonummer, 
                SK.Bezeichnung,
                (CASE WHEN SUM(BJ.Betrag) IS NULL THEN 0 
                WHEN SKGGK.[+/-] = '-'THEN SUM((BJ.Betrag*-1))
                WHEN SKGGK.[+/-] = '+' THEN SUM(BJ.Betrag) END) AS Betrag, 
                BJ.Wirtschaftsjahr,
                SKGGK.[+/-]
                FROM Buchungsjournal AS BJ
                LEFT JOIN Sachkontenstamm AS SK ON BJ.[Aufwand/Erfolg-Konto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERMÖGEN'
                INNER JOIN Sachkontenstamm AS SKGK ON BJ.[Aufwand/Erfolg-Konto] = SKGK.Kontonummer AND BJ.Wirtschaftsjahr = SKGK.Wirtschaftsjahr AND BJ.IDVerein = SKGK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKGGK ON SKGK.IDSachkontengruppen = SKGGK.ID 
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @"
                GROUP BY BJ.IDVerein,BJ.[Aufwand/Erfolg-Konto], SK.Bezeichnung,BJ.Wirtschaftsjahr, SKG.[+/-],BJ.Wirtschaftsjahr,BJ.[Aufwand/Erfolg-Konto],SKGGK.[+/-], SKGK.Bezeichnung, SKGK.Kontonummer 
				) AS BuJP GROUP BY IDVerein,Kontonummer) AS TTTGegen ON BuJ.Kontonummer = TTTGegen.Kontonummer AND BuJ.IDVerein = TTTGegen.IDVerein 

                GROUP BY BJVJ.Betrag, BuJ.Wirtschaftsjahr, TTT.Betrag, BuJGegen.Betrag, TTTGegen.Betrag, BJVJGegen.Betrag, Buj.Kontonummer,BuJ.Bezeichnung
                ) AS Gesamt GROUP BY Typ,Sachkontengruppe) AS Vermögen

                CROSS JOIN
                (
                SELECT 'SUMME FORDERUNGEN (+)' AS Sachkontengruppe,
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'FORDERUNGEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                ) AS Forderungen

                CROSS JOIN
                (
                SELECT 'SUMME VERBINDLICHKEITEN (-)' AS Sachkontengruppe,
				(SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" 
                AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" AND BJ.Periode = " + comboBoxPeriode.SelectedValue + @") 
                AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                (SELECT (CASE WHEN SUM(Betrag) IS NULL THEN 0 ELSE SUM(Betrag) END) FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @") AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal AS BJ
                INNER JOIN Sachkontenstamm AS SK ON BJ.[Zahlungsmittelkonto] = SK.Kontonummer AND BJ.Wirtschaftsjahr = SK.Wirtschaftsjahr AND BJ.IDVerein = SK.IDVerein
                INNER JOIN Sachkontengruppenstamm AS SKG ON SK.IDSachkontengruppen = SKG.ID AND SKG.Bezeichnung = 'VERBINDLICHKEITEN'
                WHERE BJ.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND BJ.IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @"
                ) AS Verbindlichkeiten

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal

                UNION ALL
                SELECT 'Beschriftung' AS Typ,'Für die Richtigkeit der Einnahmen-/Ausgabenrechnung' AS Sachkontengruppe, 
                '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"], 
                '' AS [Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"], 
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Vereinsstamm AS VS
                LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                WHERE VS.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND VS.ID = " + ((MainForm)AusgangsForm).IDVerein + @"

                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'LEER' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'Unterschriften' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal
                UNION ALL
                SELECT TOP(1) 'Unterzeichner' AS Typ, '' AS Sachkontengruppe,  '' AS [Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],
                '' AS [Saldo " + comboBoxPeriode.Text + @" " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"],          
                '' AS [Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + @"]
                FROM Buchungsjournal

                ", Verbindung, AktuellerBenutzername);

                // Konten_DT holds the report lines in the order the union returns them. Its column
                // names come from the first SELECT (Header): Typ, Sachkontengruppe, then the
                // period, year and prior-year balances. Later SELECTs that list their empty-string
                // aliases in another order still fill the same positions, because UNION ALL
                // matches columns by position. The blocks run: header lines, EINNAHMEN, AUSGABEN,
                // the two sums repeated as (+) and (-), the yearly surplus, VERMÖGEN, FORDERUNGEN,
                // VERBINDLICHKEITEN, their three sums repeated, REINVERMÖGEN DAHER, then caption
                // and signature rows. LEER rows separate the blocks.
                DataTable dataTable = new DataTable();
                // Typ carries the tag each SQL branch sets ('Header', 'Header2', 'LEER',
                // 'Überschrift', 'Einzelkonto', 'Summe', 'Gesamtsumme', 'Beschriftung',
                // 'Unterschriften', 'Unterzeichner'). The styling loop below reads this tag from
                // the grid, then the column is hidden at the end.
                dataTable.Columns.Add("Typ", typeof(string));
                // Sachkontengruppe holds the line's label. For accounts the SQL builds it as
                // Kontonummer + ' - ' + Bezeichnung, and with SQL Server's default NULL
                // concatenation a missing Bezeichnung makes the whole label NULL, which arrives
                // here as an empty string. For some row types the styling loop replaces it with
                // the user name or a signatory name.
                dataTable.Columns.Add("Sachkontengruppe", typeof(string));
                // All three balance columns are typed string, so each holds the text built in the
                // loop below rather than a number. Their names must match the SQL aliases
                // character for character, because the copy loop reads Konten_DT by these names
                // and the styling loop finds grid cells by them. With the selection "Gesamtes
                // Wirtschaftsjahr" this first name is "Saldo Gesamtes Wirtschaftsjahr " followed
                // by the year.
                dataTable.Columns.Add("Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + "", typeof(string));
                // Whole-year column, named "Saldo " plus the year exactly as the SQL alias for SUM
                // over the current year's bookings.
                dataTable.Columns.Add("Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + "", typeof(string));
                // Prior-year column. Both here and in the SQL the name is built from
                // Wirtschaftjahr - 1 as an integer, so for year N the name reads "Saldo " followed
                // by N-1.
                dataTable.Columns.Add("Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + "", typeof(string));

                // Direkte Datenausleitung
                foreach (DataRow row in Konten_DT.Rows)
                {
                    // One formatted string per balance column of the current row. Each is assigned
                    // in exactly one branch of the checks below, so none is still null when the
                    // row is added.
                    string FormatSaldoPeriode = null;
                    // The whole-year text for this row.
                    string FormatSaldoWJ = null;
                    // The prior-year text for this row.
                    string FormatSaldoVJ = null;
                    if (Dezimal_Check(row["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr].ToString()))
                    {
                        // The custom format groups digits in threes and always keeps two decimals,
                        // using the current culture's separators, then appends a space and the
                        // euro sign. 1234567.5 becomes 1,234,567.50 € under an English culture and
                        // 1.234.567,50 € under a German one. 0 becomes 0.00 €, because the last
                        // format digits are zeros, and -42.1 becomes -42.10 €.
                        FormatSaldoPeriode = $"{Convert.ToDouble(row["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr]):###,###,##0.00} €";
                    }
                    else
                    {
                        // Text the check does not accept is kept verbatim, so an empty string from
                        // a spacer or caption row stays empty. The styling loop can then hide it
                        // or overwrite it.
                        FormatSaldoPeriode = row["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr].ToString();
                    }
                    // The whole-year cell goes through the same check under the name "Saldo " plus
                    // the year.
                    if (Dezimal_Check(row["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr].ToString()))
                    {
                        // Same format as the period column, for example 2500 gives 2,500.00 € in
                        // an English culture. Summe and Gesamtsumme lines are formatted here like
                        // every other numeric cell.
                        FormatSaldoWJ = $"{Convert.ToDouble(row["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr]):###,###,##0.00} €";
                    }
                    else
                    {
                        // Non-accepted year text passes through unchanged.
                        FormatSaldoWJ = row["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr].ToString();
                    }
                    // The prior-year cell is looked up with Wirtschaftjahr - 1, the same
                    // arithmetic the SQL used for its alias, so both sides agree on the name.
                    if (Dezimal_Check(row["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1)].ToString()))
                    {
                        // The same amount format for the prior year.
                        FormatSaldoVJ = $"{Convert.ToDouble(row["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1)]):###,###,##0.00} €";
                    }
                    else
                    {
                        // Non-accepted prior-year text passes through unchanged.
                        FormatSaldoVJ = row["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1)].ToString();
                    }
                    // Rows are appended in the order they came from Konten_DT, so the layout set
                    // by the union becomes the grid order. A DBNull in Typ or Sachkontengruppe
                    // turns into an empty string through ToString. A row with an empty Typ matches
                    // none of the branches below and keeps the grid's default look.
                    dataTable.Rows.Add(row["Typ"].ToString(), row["Sachkontengruppe"].ToString(), FormatSaldoPeriode.ToString(), FormatSaldoWJ.ToString(), FormatSaldoVJ.ToString());
                }

                // Ausgabe der Tabelle in Datagridview.
                this.dataGridViewAusgabe.DataSource = dataTable;

                // Einstellen der Zeilen aussehendes in DataGridView.
                foreach (DataGridViewRow item in this.dataGridViewAusgabe.Rows)
                {
                    // The Header line is one row from Vereinsstamm, picked by club ID alone with
                    // TOP(1) and no year filter, and it carries the club's Kurzbezeichnung. If no
                    // Vereinsstamm row has that ID, the report starts without it. Every branch
                    // below sets the same colour as BackColor and SelectionBackColor, and
                    // ForeColor and SelectionForeColor, so selecting a row never changes how it
                    // looks.
                    if (item.Cells["Typ"].Value.ToString() == "Header")
                    {
                        // Dark red band with white text, the strongest colour of the report, used
                        // only for this top line. Later it is echoed as the text colour of
                        // headings and sums.
                        item.DefaultCellStyle.BackColor = Color.FromArgb(153, 25, 20);
                        item.DefaultCellStyle.SelectionBackColor = Color.FromArgb(153, 25, 20);
                        item.DefaultCellStyle.ForeColor = Color.White;
                        item.DefaultCellStyle.SelectionForeColor = Color.White;
                        // Rows are 50 pixels high here so a 12-point bold name can wrap onto a
                        // second line without being cut off.
                        item.Height = 50;
                        // Cell-level styles override the row's DefaultCellStyle, which is why
                        // fonts are set per cell while colours are set once on the row.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        item.Cells["Sachkontengruppe"].Style.WrapMode = DataGridViewTriState.True;
                        // All three balance cells get the same 12-point bold font, so the year
                        // label written into the rightmost cell below matches the club name.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        // The SQL already gave these cells empty strings, and they are set empty
                        // again after the copy loop. The period and year cells stay blank and only
                        // the rightmost cell carries a label.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        // The prior-year column is the rightmost visible column (Typ is hidden
                        // later), so "WJ: " plus the current year appears at the right edge of the
                        // band. It is the current year even though the cell belongs to the
                        // prior-year column.
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Value = "WJ: " + ((MainForm)AusgangsForm).Wirtschaftjahr;
                        // Right alignment keeps the year label flush with the amounts in the same
                        // column further down.
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    // Header2 is taken with TOP(1) from Buchungsjournal without any filter, so it
                    // appears as long as the journal holds at least one booking of any club. The
                    // same holds for every LEER, Überschrift, Unterschriften and Unterzeichner
                    // row, since each is built that way. With an empty journal, only the Header,
                    // the aggregate sum rows, the surplus row, the REINVERMÖGEN row if it exists,
                    // and the caption row remain.
                    if (item.Cells["Typ"].Value.ToString() == "Header2")
                    {
                        // Light grey band with dark red text, the same pair used for section
                        // headings and sums, at 40 pixels height.
                        item.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        item.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        item.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        item.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        item.Height = 40;
                        // Regular 10-point type, lighter than the bold header above, for the user
                        // and time line.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 10);
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 10);
                        // The name column shows the user name passed to every query, so a printed
                        // or captured grid shows who produced it.
                        item.Cells["Sachkontengruppe"].Value = AktuellerBenutzername;
                        // The two middle balance cells are cleared, so only the user name on the
                        // left and the timestamp on the right remain.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        // DateTime.Now is read during styling and formatted with the current
                        // culture's default date and time pattern, so each reload shows the time
                        // of that reload.
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Value = System.DateTime.Now.ToString();
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Wrapping lets date and time split across two lines in the 40-pixel row
                        // when the column is narrow.
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.WrapMode = DataGridViewTriState.True;
                    }

                    // LEER rows are the spacers between blocks. White text on white, also when
                    // selected, makes them look empty whatever their cells hold after the copy
                    // loop. Their height and fonts are not changed here.
                    if (item.Cells["Typ"].Value.ToString() == "LEER")
                    {
                        item.DefaultCellStyle.BackColor = Color.White;
                        item.DefaultCellStyle.SelectionBackColor = Color.White;
                        item.DefaultCellStyle.ForeColor = Color.White;
                        item.DefaultCellStyle.SelectionForeColor = Color.White;
                    }

                    // Each of the five blocks opens with one Überschrift row naming it, taken with
                    // TOP(1) from Buchungsjournal. The SQL places the period's SelectedValue, the
                    // year and the prior year in the three balance columns. Whatever the copy loop
                    // made of those values is replaced further down by text captions, so nothing
                    // from the SQL values stays visible.
                    if (item.Cells["Typ"].Value.ToString() == "Überschrift")
                    {
                        // Grey band with dark red text, the same scheme as Header2 and the Summe
                        // rows, so each block is framed by a heading and a sum in matching
                        // colours.
                        item.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        item.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        item.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        item.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        // Bold 10-point type on the label and all three captions.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        // The captions are right-aligned like the amounts below them, so each sits
                        // above its figures.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The captions are the period text and year joined by a slash, then "WJ "
                        // with the year, then "WJ " with the year minus one. Each block therefore
                        // repeats the column headings above its own accounts. For "Gesamtes
                        // Wirtschaftsjahr" the first caption is that text, a slash and the year.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = comboBoxPeriode.Text + "/" + ((MainForm)AusgangsForm).Wirtschaftjahr;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "WJ " + ((MainForm)AusgangsForm).Wirtschaftjahr;
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Value = "WJ " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1);
                    }

                    // Einzelkonto rows give one line per account. For EINNAHMEN and AUSGABEN the
                    // account is the journal's Aufwand/Erfolg-Konto; for FORDERUNGEN and
                    // VERBINDLICHKEITEN it is the Zahlungsmittelkonto. An account is kept only
                    // when its group in Sachkontengruppenstamm carries that block's name for the
                    // same year and club. The year column sums the account's current-year
                    // bookings. The period column comes from a left-joined sum restricted to
                    // BJ.Periode, and the prior-year column from a left-joined sum of the previous
                    // year, with no match shown as 0. Current-year bookings drive these rows, so
                    // an account booked only in the prior year gets no line.
                    if (item.Cells["Typ"].Value.ToString() == "Einzelkonto")
                    {
                        // VERMÖGEN accounts share this style but are summed differently. For each
                        // booking whose Zahlungsmittelkonto is in the VERMÖGEN group, the amount
                        // is signed by the group of its Aufwand/Erfolg-Konto. It is negated when
                        // that group is VERMÖGEN itself or has '-' in [+/-], and kept when it has
                        // '+'. Otherwise the CASE yields NULL, and the outer SUM skips it.
                        // Bookings where the VERMÖGEN account stands on the Aufwand/Erfolg side
                        // are summed separately and added without a sign change in the year and
                        // prior-year columns.
                        item.DefaultCellStyle.BackColor = Color.FromArgb(217, 217, 217);
                        item.DefaultCellStyle.SelectionBackColor = Color.FromArgb(217, 217, 217);
                        // Example for account A in VERMÖGEN this year. 500 booked against an
                        // Aufwand/Erfolg-Konto in a '+' group gives +500, and 200 against a '-'
                        // group gives -200. A transfer of 100 with VERMÖGEN account B as
                        // Zahlungsmittelkonto and A as Aufwand/Erfolg-Konto gives A +100 and B
                        // -100, so A shows 400. An account that only ever appears on the
                        // Aufwand/Erfolg side has no line, because the Zahlungsmittelkonto side
                        // drives these rows.
                        item.DefaultCellStyle.ForeColor = Color.Black;
                        item.DefaultCellStyle.SelectionForeColor = Color.Black;
                        // All three amount cells are right-aligned so decimal positions line up
                        // down each column.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Format = "C2";
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Format = "C2";
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Format = "C2";
                        // The name, Typ and year cells get WhiteSmoke over the grey row colour;
                        // cell styles win over the row style. Only the year column is lightened
                        // and made bold below, so the current year's figure stands apart from the
                        // period and prior-year comparison columns on either side.
                        item.Cells["Typ"].Style.BackColor = Color.WhiteSmoke;
                        item.Cells["Sachkontengruppe"].Style.BackColor = Color.WhiteSmoke;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.BackColor = Color.WhiteSmoke;
                        item.Cells["Typ"].Style.SelectionBackColor = Color.WhiteSmoke;
                        item.Cells["Sachkontengruppe"].Style.SelectionBackColor = Color.WhiteSmoke;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.SelectionBackColor = Color.WhiteSmoke;
                        // Account lines use 8-point type, smaller than the 10-point headings and
                        // sums, so the block structure reads at a glance.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 8, FontStyle.Bold);
                        // The period and prior-year cells use regular weight while the label and
                        // year cells are bold.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 8, FontStyle.Regular);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 8, FontStyle.Bold);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 8, FontStyle.Regular);
                    }

                    // Summe rows close each block, and the (+) and (-) lines before each result
                    // repeat them with identical SQL apart from the label, so they always show the
                    // same figures. The EINNAHMEN, AUSGABEN, FORDERUNGEN and VERBINDLICHKEITEN
                    // sums are aggregates without GROUP BY. Exactly one row therefore appears even
                    // with no bookings, and the CASE turns the empty SUM into 0. Their period and
                    // prior-year figures are scalar subqueries with the same joins and their own
                    // Periode or year filter.
                    if (item.Cells["Typ"].Value.ToString() == "Summe")
                    {
                        // SUMME VERMÖGEN works differently. It wraps the per-account VERMÖGEN
                        // query with a constant Typ and label and sums it with GROUP BY Typ,
                        // Sachkontengruppe. Grouping an empty set gives no row, so when the club
                        // has no VERMÖGEN account with bookings this year, neither the block sum
                        // nor its (+) repeat appears.
                        item.DefaultCellStyle.BackColor = Color.FromArgb(188, 188, 188);
                        item.DefaultCellStyle.SelectionBackColor = Color.FromArgb(188, 188, 188);
                        item.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        item.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        // Bold 10-point type on label and amounts, one step above the 8-point
                        // account lines and one below the 12-point results.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        // Right alignment matches the account amounts above, so each total sits
                        // under its column of figures.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Format = "C2";
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Format = "C2";
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Format = "C2";
                    }

                    // There are two Gesamtsumme rows. JAHRES -ÜBERSCHUSS/-FEHLBETRAG cross joins
                    // the one-row EINNAHMEN and AUSGABEN aggregates and subtracts column by
                    // column: income 12,000 and expenses 9,500 give 2,500, and income 2,000
                    // against expenses 3,000 give -1,000. Both inputs always have one row, so this
                    // line is always present. REINVERMÖGEN DAHER computes (VERMÖGEN + FORDERUNGEN)
                    // - VERBINDLICHKEITEN per column: (400 + 150) - 50 = 500.
                    if (item.Cells["Typ"].Value.ToString() == "Gesamtsumme")
                    {
                        // REINVERMÖGEN DAHER cross joins the grouped VERMÖGEN sum, so it vanishes
                        // together with that sum when no VERMÖGEN line exists. The darker grey
                        // (169) sets both result lines apart from the lighter grey (188) of
                        // headings and block sums.
                        item.DefaultCellStyle.BackColor = Color.FromArgb(169, 169, 169);
                        item.DefaultCellStyle.SelectionBackColor = Color.FromArgb(169, 169, 169);
                        item.DefaultCellStyle.ForeColor = Color.FromArgb(153, 25, 20);
                        item.DefaultCellStyle.SelectionForeColor = Color.FromArgb(153, 25, 20);
                        // 12-point bold, the size of the top header, marks these two lines as the
                        // results of the report.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                        // Right-aligned like every other amount row, so results line up with the
                        // sums above them.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Format = "C2";
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Format = "C2";
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Format = "C2";
                    }

                    // The caption line comes from Vereinsstamm filtered by club ID and current
                    // year. It is missing when the club has no row for this year. Its left joins
                    // to bsrBenutzerverwaltung contribute no columns to it. The caption text
                    // stands in the name column, and the three balance cells are emptied below.
                    if (item.Cells["Typ"].Value.ToString() == "Beschriftung")
                    {
                        // Plain black on white, so the closing caption and signature lines look
                        // like ordinary text rather than table bands.
                        item.DefaultCellStyle.BackColor = Color.White;
                        item.DefaultCellStyle.SelectionBackColor = Color.White;
                        item.DefaultCellStyle.ForeColor = Color.Black;
                        item.DefaultCellStyle.SelectionForeColor = Color.Black;
                        // The SQL already set these cells to empty strings. Clearing them again
                        // after the copy loop leaves only the caption text in the row.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Value = "";
                    }

                    // The Unterschriften row is filled with the names for the signature block. For
                    // this club and year, the query below reads the Kontrolleur's first and last
                    // name, the Vorsitzender field and the assigned user's name. When a
                    // left-joined user is missing, the concatenated name becomes NULL under SQL
                    // Server's default setting and shows as an empty string through ToString.
                    if (item.Cells["Typ"].Value.ToString() == "Unterschriften")
                    {
                        // Same black-on-white look as the caption line above.
                        item.DefaultCellStyle.BackColor = Color.White;
                        item.DefaultCellStyle.SelectionBackColor = Color.White;
                        item.DefaultCellStyle.ForeColor = Color.Black;
                        item.DefaultCellStyle.SelectionForeColor = Color.Black;
                        // Suchausdruck zusammensetzen.
                        DataTable Vorsitz_Kassenwart_DT = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT BVK.Vorname + ' ' + BVK.Nachname AS Kontrolleur, VS.Vorsitzender,
                                                        BVB.Vorname + ' ' + BVB.Nachname AS Benutzer
                                                        FROM Vereinsstamm AS VS
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                                                        WHERE VS.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND 
                                                        VS.ID = " + ((MainForm)AusgangsForm).IDVerein + @"", Verbindung, AktuellerBenutzername);

                        // Rows[0] needs at least one Vereinsstamm row for this club and year. With
                        // none, the indexer throws, the catch shows the error, and the
                        // Unterzeichner row plus the column settings after the loop are never
                        // reached. The Kontrolleur name goes into the name column, left under
                        // Rechnungsprüfer in the next row.
                        item.Cells["Sachkontengruppe"].Value = Vorsitz_Kassenwart_DT.Rows[0]["Kontrolleur"].ToString();
                        // The Vorsitzender field goes into the period column, above the
                        // Vorsitzender caption.
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = Vorsitz_Kassenwart_DT.Rows[0]["Vorsitzender"].ToString();
                        // The year column stays empty, which leaves a gap between the middle and
                        // right signatures.
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        // The assigned user's name goes into the rightmost column, above the
                        // Finanzreferent caption.
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Value = Vorsitz_Kassenwart_DT.Rows[0]["Benutzer"].ToString();
                        // Bold 10-point names stand out over the captions in the next row, which
                        // keep the default font.
                        item.Cells["Sachkontengruppe"].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Style.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                    }
                    // The last row holds the role captions placed under the names of the row
                    // above, in the same three columns: Rechnungsprüfer under the Kontrolleur,
                    // Vorsitzender under the Vorsitzender field, and Finanzreferent under the
                    // assigned user. Like Unterschriften, it exists only when Buchungsjournal has
                    // at least one row.
                    if (item.Cells["Typ"].Value.ToString() == "Unterzeichner")
                    {
                        // Black on white, matching the signature names above.
                        item.DefaultCellStyle.BackColor = Color.White;
                        item.DefaultCellStyle.SelectionBackColor = Color.White;
                        item.DefaultCellStyle.ForeColor = Color.Black;
                        item.DefaultCellStyle.SelectionForeColor = Color.Black;
                        // Suchausdruck zusammensetzen.
                        DataTable Vorsitz_Kassenwart_DT = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                        SELECT BVK.Vorname + ' ' + BVK.Nachname AS Kontrolleur, VS.Vorsitzender,
                                                        BVB.Vorname + ' ' + BVB.Nachname AS Benutzer
                                                        FROM Vereinsstamm AS VS
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVB ON VS.IDBenutzer = BVB.ID
                                                        LEFT JOIN bsrBenutzerverwaltung AS BVK ON VS.IDKontrolleur = BVK.ID
                                                        WHERE VS.Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @" AND 
                                                        VS.ID = " + ((MainForm)AusgangsForm).IDVerein + @"", Verbindung, AktuellerBenutzername);

                        // Fixed captions that do not depend on any query result.
                        item.Cells["Sachkontengruppe"].Value = "Rechnungsprüfer";
                        item.Cells["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "Vorsitzender";
                        // The year column stays blank, the same gap as in the names row.
                        item.Cells["Saldo " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Value = "";
                        item.Cells["Saldo " + (((MainForm)AusgangsForm).Wirtschaftjahr - 1) + ""].Value = "Finanzreferent";
                    }
                }

                // This text is compared with the combo box's displayed text exactly. When it
                // matches, the period column is hidden, leaving the year and prior-year columns.
                // That column also carries the Vorsitzender name and caption of the signature
                // block, so they are hidden with it for this selection.
                if (comboBoxPeriode.Text == "Gesamtes Wirtschaftsjahr")
                {
                    // The column is found by the same composed name used for the DataTable column,
                    // so the name must be built identically here.
                    this.dataGridViewAusgabe.Columns["Saldo " + comboBoxPeriode.Text + " " + ((MainForm)AusgangsForm).Wirtschaftjahr + ""].Visible = false;
                }
                // The name column is set to 300 pixels before the autosize mode is applied below.
                this.dataGridViewAusgabe.Columns["Sachkontengruppe"].Width = 300;
                // Typ only steered the styling loop, so it is hidden from view. Its values stay in
                // the bound DataTable and can still be read from the grid cells.
                this.dataGridViewAusgabe.Columns["Typ"].Visible = false;
                // AllCells sizes each column to the widest content among all of its cells, header
                // included. Long captions such as the caption line or wrapped timestamps therefore
                // affect the final widths.
                this.dataGridViewAusgabe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            catch (Exception ex)
            {
                // Any exception ends here, whether from a query, the MainForm cast, a column
                // lookup by name or Rows[0]. The user sees only ex.Message under the heading
                // "Fehlermeldung", and the method returns with the grid and labels in whatever
                // state they had reached.
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } //-------------------------------------------------------------




    }//-------------------------------------------------------------------
}//------------------------------------------------------------------------------------
