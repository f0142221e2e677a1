/*
 * Drives the three reports and the period lock through their real forms, each against a database
 * of its own. Vereinsdaten.Anlegen seeds one club with users, accounts in two years, twelve open
 * months and eight bookings. Hauptfenster then opens the main window as a logged-in user, Öffnen
 * opens a form through it, and Zeilen flattens a report grid into strings that can be compared.
 * Each test checks exact row lists worked out from the seeded bookings, and asserts that the
 * Meldungen list for each action it performs stays empty. Anlegen sets the static user IDs that
 * every later helper reads, so it must run first in each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FIBU_Light;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    /// <summary>
    /// A club as a new user sets it up: user, controller, one more member, cash and bank, income and expense accounts,
    /// the twelve months and bookings in 2026 and in the year before (the reports find that year by the same club ID).
    /// </summary>
    internal static class Vereinsdaten
    {
        /// <summary>
        /// The current financial year; the seeding also writes accounts and bookings for the year
        /// before, Jahr - 1.
        /// </summary>
        public const int Jahr = 2026;
        /// <summary>
        /// User IDs returned by Benutzer during Anlegen; each test's Anlegen overwrites the values
        /// left by the previous test before anything reads them.
        /// </summary>
        public static int Kassier, Prüfer, Helfer, Fremder;

        public static void Anlegen(string Datenbankname)
        {
            Datenbank(Datenbankname);
            Programmstart();
            // Kassier becomes the club's user and Prüfer its controller in the Vereinsstamm row,
            // Helfer is linked only through the Benutzer table, and Fremder is tied to no club
            // here.
            Kassier = Benutzer("kassier", "k");
            Prüfer = Benutzer("pruefer", "p");
            Helfer = Benutzer("helfer", "h");
            Fremder = Benutzer("fremder", "f");
            // These first and last names are the ones the reports print in their signature rows,
            // e.g. "Karl Kassier".
            Sql("UPDATE bsrBenutzerverwaltung SET Vorname = N'Karl', Nachname = N'Kassier' WHERE ID = " + Kassier);
            Sql("UPDATE bsrBenutzerverwaltung SET Vorname = N'Paula', Nachname = N'Prüfer' WHERE ID = " + Prüfer);
            // The club's Vorsitzender text becomes the middle signature; every later insert refers
            // to this club as IDVerein 1.
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Vorsitzender, Wirtschaftsjahr) VALUES (N'Musikverein', 0, " + Kassier + ", " + Prüfer + ", N'Anna Muster', " + Jahr + ")");
            Sql("INSERT INTO Benutzer (IDBenutzer, IDVerein, Wirtschaftsjahr) VALUES (" + Helfer + ", 1, " + Jahr + ")");
            // The same six accounts go into both years so the reports can pair this year's
            // accounts with last year's. The placeholder J is replaced by the year, which works
            // only because no other capital J occurs in the statement. Group 3 with
            // Zahlungsmittelkonto 1 holds cash and bank, group 1 income and group 2 expense.
            foreach (int jahr in new[] { Jahr - 1, Jahr })
                Sql(("INSERT INTO Sachkontenstamm (Kontonummer, Bezeichnung, inaktiv, IDSachkontengruppen, Zahlungsmittelkonto, IDVerein, Wirtschaftsjahr) VALUES "
                    + "(N'2700', N'Kassa', 0, 3, 1, 1, J), (N'2800', N'Bank', 0, 3, 1, 1, J), (N'4000', N'Mitgliedsbeiträge', 0, 1, 0, 1, J), "
                    + "(N'4100', N'Spenden', 0, 1, 0, 1, J), (N'7000', N'Veranstaltungen', 0, 2, 0, 1, J), (N'7100', N'Noten', 0, 2, 0, 1, J)").Replace("J", jahr.ToString()));
            // Month names in period order; the journal and cash book print them as headings.
            string[] monate = { "Jänner", "Februar", "März", "April", "Mai", "Juni", "Juli", "August", "September", "Oktober", "November", "Dezember" };
            // Only the current year gets period rows, all with Abgeschlossen and Freigabe 0; later
            // tests change them.
            Sql("INSERT INTO Periodensperre (Periode, Monat, Abgeschlossen, Freigabe, IDVerein, Wirtschaftsjahr) VALUES "
                + string.Join(", ", monate.Select((m, i) => "(" + (i + 1) + ", N'" + m + "', 0, 0, 1, " + Jahr + ")")));
            // The first two bookings belong to the year before and are inserted first; the journal
            // shows B1 as booking number 3, which fits that insertion order.
            Buchung("2025-06-01", "2700", "4000", "200", "V1", "Beiträge Vorjahr");
            Buchung("2025-07-01", "2800", "7000", "75", "V2", "Fest Vorjahr");
            Buchung("2026-01-15", "2700", "4000", "120", "B1", "Beiträge Jänner");
            Buchung("2026-01-20", "2700", "7000", "45.5", "B2", "Saalmiete");
            Buchung("2026-02-03", "2800", "4100", "300", "B3", "Spende Bank");
            // B4 moves cash to the bank: cash is its payment account and bank its counter account,
            // so it appears in the cash book of both.
            Buchung("2026-02-10", "2700", "2800", "50", "B4", "Einzahlung auf Bank");
            Buchung("2026-03-05", "2800", "7100", "80.25", "B5", "Notenkauf");
            Buchung("2026-03-12", "2700", "4100", "30", "B6", "Spende bar");
        }

        /// <summary>
        /// Derives period and year from the ISO date: "2026-03-05" gives Periode int.Parse("03") =
        /// 3 and Wirtschaftsjahr 2026. Amounts go in as SQL literals with a dot, so "45.5" is shown
        /// later as 45,50 €. Every booking goes to club 1 under the Kassier's ID, so Kassier must
        /// already be set.
        /// </summary>
        static void Buchung(string Datum, string Zahlungsmittelkonto, string Gegenkonto, string Betrag, string Beleg, string Text)
        {
            Sql("INSERT INTO Buchungsjournal (Datum, Periode, Zahlungsmittelkonto, [Aufwand/Erfolg-Konto], Betrag, Belegnummer, Buchungstext, IDVerein, Wirtschaftsjahr, IDBenutzer) VALUES ('"
                + Datum + "', " + int.Parse(Datum.Substring(5, 2)) + ", N'" + Zahlungsmittelkonto + "', N'" + Gegenkonto + "', " + Betrag + ", N'" + Beleg + "', N'" + Text + "', 1, " + Datum.Substring(0, 4) + ", " + Kassier + ")");
        }

        /// <summary>The main window with the club and year chosen, as after the login.</summary>
        public static MainForm Hauptfenster(int BenutzerID, string Name)
        {
            // The connection, user, club 1 and year are set before Show, so the window starts with
            // them in place as after a login.
            var haupt = new MainForm { Verbindung = Verbindung(), AktuellerBenutzername = Name, AktuelleBenutzerID = BenutzerID, IDVerein = 1, Wirtschaftjahr = Jahr };
            haupt.Show();
            Warten(200);
            return haupt;
        }

        public static T Öffnen<T>(MainForm Haupt, FormBorderStyle Rahmen = FormBorderStyle.Sizable) where T : Form
        {
            // Opens the form through the main window by its class name, asserts the action raised
            // no messages, then fetches the open instance of T.
            Assert.Empty(Meldungen(() => Haupt.Formular_Öffnen(typeof(T).Name, DockStyle.None, Rahmen)));
            return Fenster<T>();
        }

        /// <summary>
        /// The report's rows as "Typ|cell|cell…" without blank and time-stamp rows; runs of booking or account rows sorted,
        /// as the queries give them in no set order.
        /// </summary>
        public static List<string> Zeilen(Form Bericht)
        {
            // lauf collects a run of booking or account rows; when a row of another type arrives,
            // the run is flushed in ordinal order, so it keeps its place between the headings and
            // sums around it.
            var zeilen = new List<string>();
            var lauf = new List<string>();
            foreach (DataGridViewRow row in Element<DataGridView>(Bericht, "dataGridViewAusgabe").Rows)
            {
                string typ = Convert.ToString(row.Cells[0].Value);
                // Every cell's value joined with |, with null cells as empty text, e.g.
                // "Buchungszeile|15.01.2026|3|1|2700 - Kassa|…".
                string zeile = string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)));
                // Skipped rows do not end a run, so bookings on both sides of one still sort
                // together.
                if (typ == "LEER" || typ == "Header2") continue;
                if (typ == "Buchungszeile" || typ == "Einzelkonto") { lauf.Add(zeile); continue; }
                // Within one month the date is the first cell that differs, so ordinal order puts
                // 15.01 before 20.01; account rows sort by their number text.
                zeilen.AddRange(lauf.OrderBy(z => z, StringComparer.Ordinal));
                lauf.Clear();
                zeilen.Add(zeile);
            }
            return zeilen;
        }
    }

    public class BerichtTests
    {
        [Fact]
        public void Buchungsjournal_zeigt_die_gewählten_Monate_mit_Buchungen_Kopf_und_Unterschriften()
        {
            // Each test builds a database under its own name, so tests share no rows.
            Vereinsdaten.Anlegen("FIBU_Journal");
            var haupt = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
            var journal = Vereinsdaten.Öffnen<Buchungsjournal>(haupt);
            // The closing block holds the label, the three signatures taken from the seeded users
            // and club, and their roles; the journal has nine columns, hence the trailing empty
            // cells.
            string[] schluss =
            {
                "Beschriftung||||Für die Richtigkeit der Einnahmen-/Ausgabenrechnung|__.__.____|||",
                "Unterschriften|Paula Prüfer|||Anna Muster|||Karl Kassier|",
                "Unterzeichner|Rechnungsprüfer|||Vorsitzender|||Finanzreferent|"
            };
            // A month heading with the month name in the first data cell, followed by the column
            // captions.
            string Überschrift(string monat) => "Überschrift|" + monat + "|Buch.-Nr|Periode|Zahlungsmittelkonto|Aufwand/Erfolg-Konto|Betrag|Belegnummer|Buchungstext";

            // at first only Jänner is ticked; the year before does not show
            Assert.Equal(new[]
            {
                "Header|||||Musikverein|||WJ: 2026",
                Überschrift("Jänner"),
                "Buchungszeile|15.01.2026|3|1|2700 - Kassa|4000 - Mitgliedsbeiträge|120,00 €|B1|Beiträge Jänner",
                "Buchungszeile|20.01.2026|4|1|2700 - Kassa|7000 - Veranstaltungen|45,50 €|B2|Saalmiete",
                "Monatssumme|Jänner|||||||"
            }.Concat(schluss), Vereinsdaten.Zeilen(journal));
            // A row that Zeilen drops carries the user name in its Datum column, so this is
            // checked on the grid itself.
            Assert.Contains(Element<DataGridView>(journal, "dataGridViewAusgabe").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Datum"].Value == "kassier");

            // Ticks all twelve months, then refreshes the view.
            Klicken(journal, "buttonAllePerioden");
            Assert.Empty(Meldungen(() => Klicken(journal, "buttonAnzeigeAktualisieren")));
            var alle = Vereinsdaten.Zeilen(journal);
            // Every month gets a heading, even April to Dezember without bookings.
            Assert.Equal(12, alle.Count(z => z.StartsWith("Überschrift|")));
            // Starts three rows before the März heading, at B3, to cover Februar's end, all of
            // März and the empty April: 3 + 6 = 9 rows.
            int märz = alle.IndexOf(Überschrift("März"));
            Assert.Equal(new[]
            {
                "Buchungszeile|03.02.2026|5|2|2800 - Bank|4100 - Spenden|300,00 €|B3|Spende Bank",
                "Buchungszeile|10.02.2026|6|2|2700 - Kassa|2800 - Bank|50,00 €|B4|Einzahlung auf Bank",
                "Monatssumme|Februar|||||||",
                Überschrift("März"),
                "Buchungszeile|05.03.2026|7|3|2800 - Bank|7100 - Noten|80,25 €|B5|Notenkauf",
                "Buchungszeile|12.03.2026|8|3|2700 - Kassa|4100 - Spenden|30,00 €|B6|Spende bar",
                "Monatssumme|März|||||||",
                Überschrift("April"),
                "Monatssumme|April|||||||"
            }, alle.Skip(märz - 3).Take(9));

            // With no month ticked, only the header and the closing block remain.
            Klicken(journal, "buttonKeinePeriode");
            Assert.Empty(Meldungen(() => Klicken(journal, "buttonAnzeigeAktualisieren")));
            Assert.Equal(new[] { "Header|||||Musikverein|||WJ: 2026" }.Concat(schluss), Vereinsdaten.Zeilen(journal));
            haupt.Close();
        }

        [Fact]
        public void Kassabuch_zeigt_Einnahmen_und_Ausgaben_des_Zahlungsmittelkontos_je_Monat_mit_Summen()
        {
            Vereinsdaten.Anlegen("FIBU_Kassabuch");
            // a second club keeps its accounts under the same numbers in the same year
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Vorsitzender, Wirtschaftsjahr) VALUES (N'Sportverein', 0, " + Vereinsdaten.Fremder + ", " + Vereinsdaten.Fremder + ", N'Otto Sport', 2026)");
            // Club 2 uses the same account numbers under other names; the expected rows still show
            // club 1's names, so the lookup must filter by club.
            Sql("INSERT INTO Sachkontenstamm (Kontonummer, Bezeichnung, inaktiv, IDSachkontengruppen, Zahlungsmittelkonto, IDVerein, Wirtschaftsjahr) VALUES "
                + "(N'2700', N'Handkassa', 0, 3, 1, 2, 2026), (N'2800', N'Sparkasse', 0, 3, 1, 2, 2026), (N'4000', N'Beiträge', 0, 1, 0, 2, 2026), "
                + "(N'4100', N'Sponsoren', 0, 1, 0, 2, 2026), (N'7000', N'Turniere', 0, 2, 0, 2, 2026), (N'7100', N'Geräte', 0, 2, 0, 2, 2026)");
            var haupt = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
            var kassabuch = Vereinsdaten.Öffnen<Kassabuch>(haupt);
            // Clears all months, then ticks Jänner to März through checkboxes named checkBox plus
            // the month.
            Klicken(kassabuch, "buttonKeinePeriode");
            foreach (string monat in new[] { "Jänner", "Februar", "März" })
                Element<CheckBox>(kassabuch, "checkBox" + monat).Checked = true;
            Assert.Empty(Meldungen(() => Klicken(kassabuch, "buttonAnzeigeAktualisieren")));
            // The cash book heading: counter account, receipt, expense and balance columns for the
            // chosen payment account.
            string Überschrift(string monat) => "Überschrift|" + monat + "|Gegenkonto|Belegnummer|Buchungstext|Einnahmen|Ausgaben|Saldo";
            string[] schluss =
            {
                "Beschriftung||||Für die Richtigkeit der Einnahmen-/Ausgabenrechnung|__.__.____||",
                "Unterschriften|Paula Prüfer|||Anna Muster|||Karl Kassier",
                "Unterzeichner|Rechnungsprüfer|||Vorsitzender|||Finanzreferent"
            };

            // The payment-account box starts on 2700, the cash.
            Assert.Equal("2700", Element<ComboBox>(kassabuch, "comboBoxZK").SelectedValue);
            // Each month sums receipts and expenses and their difference: Jänner 120,00 − 45,50 =
            // 74,50, Februar 0 − 50 = −50, and the total 150,00 − 95,50 = 54,50. Only bookings on
            // 2700 appear, so B3 and B5 on the bank are absent, and booking rows leave the balance
            // cell empty.
            Assert.Equal(new[]
            {
                "Header||Musikverein|||||WJ: 2026",
                Überschrift("Jänner"),
                "Buchungszeile|15.01.2026|4000 - Mitgliedsbeiträge|B1|Beiträge Jänner|120,00 €|0,00 €|",
                "Buchungszeile|20.01.2026|7000 - Veranstaltungen|B2|Saalmiete|0,00 €|45,50 €|",
                "Monatssumme|Jänner||||120,00 €|45,50 €|74,50 €",
                Überschrift("Februar"),
                "Buchungszeile|10.02.2026|2800 - Bank|B4|Einzahlung auf Bank|0,00 €|50,00 €|",
                "Monatssumme|Februar||||0,00 €|50,00 €|-50,00 €",
                Überschrift("März"),
                "Buchungszeile|12.03.2026|4100 - Spenden|B6|Spende bar|30,00 €|0,00 €|",
                "Monatssumme|März||||30,00 €|0,00 €|30,00 €",
                "Monatssumme|Gesamtsumme||||150,00 €|95,50 €|54,50 €"
            }.Concat(schluss), Vereinsdaten.Zeilen(kassabuch));

            // the bank: the transfer from the cash is a receipt with the cash as counter account
            Assert.Empty(Meldungen(() => Element<ComboBox>(kassabuch, "comboBoxZK").SelectedValue = "2800"));
            // Setting the selected value alone redraws the report for the bank: Februar 300 + 50 =
            // 350 in, März 80,25 out, total 350 − 80,25 = 269,75; Jänner has no bank booking and
            // shows zeros.
            Assert.Equal(new[]
            {
                "Header||Musikverein|||||WJ: 2026",
                Überschrift("Jänner"),
                "Monatssumme|Jänner||||0,00 €|0,00 €|0,00 €",
                Überschrift("Februar"),
                "Buchungszeile|03.02.2026|4100 - Spenden|B3|Spende Bank|300,00 €|0,00 €|",
                "Buchungszeile|10.02.2026|2700 - Kassa|B4|Einzahlung auf Bank|50,00 €|0,00 €|",
                "Monatssumme|Februar||||350,00 €|0,00 €|350,00 €",
                Überschrift("März"),
                "Buchungszeile|05.03.2026|7100 - Noten|B5|Notenkauf|0,00 €|80,25 €|",
                "Monatssumme|März||||0,00 €|80,25 €|-80,25 €",
                "Monatssumme|Gesamtsumme||||350,00 €|80,25 €|269,75 €"
            }.Concat(schluss), Vereinsdaten.Zeilen(kassabuch));
            haupt.Close();
        }

        /// <summary>The two marks share one placeholder picture; this hands out pictures that carry their resource name.</summary>
        class Bildnamen : ResourceManager
        {
            /// <summary>
            /// Ignores the culture and returns a new 1×1 bitmap whose Tag is the requested name, so
            /// the test can read which resource a label shows.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture) { return new Bitmap(1, 1) { Tag = name }; }
        }

        [Fact]
        public void Einnahmen_Ausgabenrechnung_zeigt_Periode_Jahr_und_Vorjahr_mit_Summen_Überschuss_Vermögen_und_Abschlussmarken()
        {
            Vereinsdaten.Anlegen("FIBU_Rechnung");
            // a receivable and a liability account; last year's bookings on accounts with several bookings this year,
            // and cash booked last year against two accounts
            foreach (int jahr in new[] { Vereinsdaten.Jahr - 1, Vereinsdaten.Jahr })
                Sql("INSERT INTO Sachkontenstamm (Kontonummer, Bezeichnung, inaktiv, IDSachkontengruppen, Zahlungsmittelkonto, IDVerein, Wirtschaftsjahr) VALUES "
                    + "(N'2000', N'Forderungen', 0, 4, 1, 1, " + jahr + "), (N'3000', N'Verbindlichkeiten', 0, 5, 1, 1, " + jahr + ")");
            // The bookings from last year give 4000, 4100 and 7000 values in both years; the two
            // März bookings go through the receivable and the liability account.
            Sql(string.Format("INSERT INTO Buchungsjournal (Datum, Periode, Zahlungsmittelkonto, [Aufwand/Erfolg-Konto], Betrag, Belegnummer, Buchungstext, IDVerein, Wirtschaftsjahr, IDBenutzer) VALUES "
                + "('2025-08-01', 8, N'2700', N'4100', 20, N'V3', N'Spende Vorjahr', 1, 2025, {0}), ('2025-09-01', 9, N'2000', N'4000', 40, N'V4', N'Beitrag offen', 1, 2025, {0}), "
                + "('2025-10-01', 10, N'3000', N'7000', 30, N'V5', N'Miete offen', 1, 2025, {0}), ('2026-03-20', 3, N'2000', N'4000', 60, N'B7', N'Beitrag offen', 1, 2026, {0}), "
                + "('2026-03-25', 3, N'3000', N'7000', 25, N'B8', N'Miete offen', 1, 2026, {0})", Vereinsdaten.Kassier));
            // a second club with accounts of the same numbers in both years, and a booking of its own
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Vorsitzender, Wirtschaftsjahr) VALUES (N'Sportverein', 0, " + Vereinsdaten.Fremder + ", " + Vereinsdaten.Fremder + ", N'Otto Obmann', 2026)");
            // Copies every account row of both years to club 2; its 500 booking in März must not
            // reach club 1's totals.
            Sql("INSERT INTO Sachkontenstamm (Kontonummer, Bezeichnung, inaktiv, IDSachkontengruppen, Zahlungsmittelkonto, IDVerein, Wirtschaftsjahr) "
                + "SELECT Kontonummer, Bezeichnung, inaktiv, IDSachkontengruppen, Zahlungsmittelkonto, 2, Wirtschaftsjahr FROM Sachkontenstamm");
            Sql("INSERT INTO Buchungsjournal (Datum, Periode, Zahlungsmittelkonto, [Aufwand/Erfolg-Konto], Betrag, Belegnummer, Buchungstext, IDVerein, Wirtschaftsjahr, IDBenutzer) VALUES "
                + "('2026-03-15', 3, N'2700', N'4000', 500, N'S1', N'Beitrag Sportverein', 2, 2026, " + Vereinsdaten.Fremder + ")");
            // März is closed and released, Februar is only closed, and every other month stays
            // open.
            Sql("UPDATE Periodensperre SET Abgeschlossen = 1, Freigabe = 1 WHERE Periode = 3");
            Sql("UPDATE Periodensperre SET Abgeschlossen = 1 WHERE Periode = 2");
            // Replaces the generated resources class's cached manager with Bildnamen, so every
            // picture it hands out carries its name; the finally block sets it back to null so the
            // next use creates a fresh manager.
            var bilder = typeof(FIBU_Light.Properties.Resources).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            bilder.SetValue(null, new Bildnamen());
            try
            {
                var haupt = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
                var rechnung = Vereinsdaten.Öffnen<EinnahmenAusgabenRechnung>(haupt);
                var periode = Element<ComboBox>(rechnung, "comboBoxPeriode");
                // The tags of the period-closing mark and the controller mark, joined by a space.
                string Marken() => Element<Label>(rechnung, "labelPeriodenabschluss").Image.Tag + " " + Element<Label>(rechnung, "labelKontrolleur").Image.Tag;

                Assert.Equal("Gesamtes Wirtschaftsjahr", periode.Text);
                Assert.False(Element<DataGridView>(rechnung, "dataGridViewAusgabe").Columns["Saldo Gesamtes Wirtschaftsjahr 2026"].Visible);
                // Whole year: both marks closed. Februar: closed but not released, so only the
                // first mark is ok. März: both marks ok.
                Assert.Equal("dialog_close dialog_close", Marken());
                Assert.Empty(Meldungen(() => periode.SelectedIndex = periode.FindStringExact("Februar")));
                Assert.Equal("dialog_ok_21 dialog_close", Marken());
                Assert.Empty(Meldungen(() => periode.SelectedIndex = periode.FindStringExact("März")));
                Assert.Equal("dialog_ok_21 dialog_ok_21", Marken());

                // columns: period, year, year before
                string Überschrift(string gruppe) => "Überschrift|" + gruppe + "|März/2026|WJ 2026|WJ 2025";
                // März column: 4000 gets B7's 60 through the receivable; year 120 + 60 = 180; year
                // before 200 + 40 = 240. Surplus: 90,00 − 105,25 = −15,25, 510,00 − 150,75 =
                // 359,25 and 260,00 − 105,00 = 155,00. Kassa for the year: 120 − 45,50 − 50 + 30 =
                // 54,50. Net assets are assets + receivables − liabilities, e.g. 324,25 + 60 − 25
                // = 359,25, which equals the surplus.
                Assert.Equal(new[]
                {
                    "Header|Musikverein|||WJ: 2026",
                    Überschrift("EINNAHMEN"),
                    "Einzelkonto|4000 - Mitgliedsbeiträge|60,00 €|180,00 €|240,00 €",
                    "Einzelkonto|4100 - Spenden|30,00 €|330,00 €|20,00 €",
                    "Summe|SUMME EINNAHMEN|90,00 €|510,00 €|260,00 €",
                    Überschrift("AUSGABEN"),
                    "Einzelkonto|7000 - Veranstaltungen|25,00 €|70,50 €|105,00 €",
                    "Einzelkonto|7100 - Noten|80,25 €|80,25 €|0,00 €",
                    "Summe|SUMME AUSGABEN|105,25 €|150,75 €|105,00 €",
                    "Summe|SUMME EINNAHMEN (+)|90,00 €|510,00 €|260,00 €",
                    "Summe|SUMME AUSGABEN (-)|105,25 €|150,75 €|105,00 €",
                    "Gesamtsumme|JAHRES -ÜBERSCHUSS/-FEHLBETRAG|-15,25 €|359,25 €|155,00 €",
                    Überschrift("VERMÖGEN"),
                    "Einzelkonto|2700 - Kassa|30,00 €|54,50 €|220,00 €",
                    "Einzelkonto|2800 - Bank|-80,25 €|269,75 €|-75,00 €",
                    "Summe|SUMME VERMÖGEN|-50,25 €|324,25 €|145,00 €",
                    Überschrift("FORDERUNGEN"),
                    "Einzelkonto|2000 - Forderungen|60,00 €|60,00 €|40,00 €",
                    "Summe|SUMME FORDERUNGEN|60,00 €|60,00 €|40,00 €",
                    Überschrift("VERBINDLICHKEITEN"),
                    "Einzelkonto|3000 - Verbindlichkeiten|25,00 €|25,00 €|30,00 €",
                    "Summe|SUMME VERBINDLICHKEITEN|25,00 €|25,00 €|30,00 €",
                    "Summe|SUMME VERMÖGEN (+)|-50,25 €|324,25 €|145,00 €",
                    "Summe|SUMME FORDERUNGEN (+)|60,00 €|60,00 €|40,00 €",
                    "Summe|SUMME VERBINDLICHKEITEN (-)|25,00 €|25,00 €|30,00 €",
                    "Gesamtsumme|REINVERMÖGEN DAHER|-15,25 €|359,25 €|155,00 €",
                    "Beschriftung|Für die Richtigkeit der Einnahmen-/Ausgabenrechnung|||",
                    "Unterschriften|Paula Prüfer|Anna Muster||Karl Kassier",
                    "Unterzeichner|Rechnungsprüfer|Vorsitzender||Finanzreferent"
                }, Vereinsdaten.Zeilen(rechnung));
                haupt.Close();
            }
            finally
            {
                // Runs whether or not the asserts passed, so the swapped manager does not outlive
                // the test.
                bilder.SetValue(null, null);
            }
        }

        [Fact]
        public void Periodensperre_lässt_den_Benutzer_abschließen_den_Kontrolleur_freigeben_und_sonst_niemanden()
        {
            Vereinsdaten.Anlegen("FIBU_Periodensperre");

            // a click of the mouse in a month's cell: on the middle of the box, or that many pixels from the cell's left edge
            // (after the layout that gives the filled columns their widths)
            void Klick(DataGridView grid, int monat, string spalte, int links = 0)
            {
                // Layout runs first so the fill columns have their widths. The cell in row monat
                // (0 = Jänner) is measured, and the click lands in its middle or links pixels from
                // its left edge.
                grid.PerformLayout();
                Rectangle zelle = grid.GetCellDisplayRectangle(grid.Columns[spalte].Index, monat, false);
                var maus = new MouseEventArgs(MouseButtons.Left, 1, links == 0 ? zelle.X + zelle.Width / 2 : zelle.X + links, zelle.Y + zelle.Height / 2, 0);
                // Calls the grid's protected mouse handlers in the order a real click raises them;
                // none may raise a message.
                foreach (string schritt in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                    Assert.Empty(Meldungen(() => typeof(DataGridView).GetMethod(schritt, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { maus })));
            }

            // Opens the period lock as the given user and records A and F for whichever of the two
            // columns are editable. It then clicks Februar's box in the given column, closes the
            // window and appends Februar's two stored flags.
            string Rechte(int benutzer, string name, string spalte)
            {
                var haupt = Vereinsdaten.Hauptfenster(benutzer, name);
                var sperre = Vereinsdaten.Öffnen<Periodensperre>(haupt, FormBorderStyle.FixedToolWindow);
                var grid = Element<DataGridView>(sperre, "dataGridViewKOREPeriodensperre");
                string rechte = (grid.Columns["Abgeschlossen"].ReadOnly ? "-" : "A") + (grid.Columns["Freigabe"].ReadOnly ? "-" : "F");
                // a click on the box of Februar
                Klick(grid, 1, spalte);
                haupt.Close();
                return rechte + " " + Wert("SELECT CAST(Abgeschlossen AS int) FROM Periodensperre WHERE Periode = 2") + Wert("SELECT CAST(Freigabe AS int) FROM Periodensperre WHERE Periode = 2");
            }

            // The calls build on each other, since each one reads the flags the one before left.
            // The outsider may edit nothing and changes nothing (00). The Kassier closes Februar
            // (10), and his click on Freigabe changes nothing. The controller releases it (11) but
            // cannot touch Abgeschlossen. Helfer gets the Kassier's rights, and its click turns
            // the closed flag off again (01).
            Assert.Equal("-- 00", Rechte(Vereinsdaten.Fremder, "fremder", "Abgeschlossen"));
            Assert.Equal("A- 10", Rechte(Vereinsdaten.Kassier, "kassier", "Abgeschlossen"));
            Assert.Equal("A- 10", Rechte(Vereinsdaten.Kassier, "kassier", "Freigabe"));
            Assert.Equal("-F 11", Rechte(Vereinsdaten.Prüfer, "pruefer", "Freigabe"));
            Assert.Equal("-F 11", Rechte(Vereinsdaten.Prüfer, "pruefer", "Abgeschlossen"));
            Assert.Equal("A- 01", Rechte(Vereinsdaten.Helfer, "helfer", "Abgeschlossen"));

            // twice on the box of März, then beside it: the stored flag stays the one the box shows
            var kassier = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
            var liste = Element<DataGridView>(Vereinsdaten.Öffnen<Periodensperre>(kassier, FormBorderStyle.FixedToolWindow), "dataGridViewKOREPeriodensperre");
            // 0 clicks the middle of the box and 3 clicks three pixels from the cell's left edge;
            // after each click the stored flag must match the box's edited value, whatever that
            // state is.
            foreach (int links in new[] { 0, 0, 3 })
            {
                Klick(liste, 2, "Abgeschlossen", links);
                Assert.Equal(Convert.ToInt32(liste.Rows[2].Cells["Abgeschlossen"].EditedFormattedValue).ToString(), Wert("SELECT CAST(Abgeschlossen AS int) FROM Periodensperre WHERE Periode = 3"));
            }
            kassier.Close();
        }

        [Fact]
        public void Drucken_der_drei_Berichte_gibt_je_ein_PDF_auf_dem_Standarddrucker()
        {
            Vereinsdaten.Anlegen("FIBU_Druck");
            // The new PDF is looked for in the PDF folder under the user profile.
            string ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            var haupt = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
            foreach (Form bericht in new Form[] { Vereinsdaten.Öffnen<Buchungsjournal>(haupt), Vereinsdaten.Öffnen<Kassabuch>(haupt), Vereinsdaten.Öffnen<EinnahmenAusgabenRechnung>(haupt) })
            {
                // Files that exist before the click are excluded, so only a PDF new to this report
                // counts.
                var vorher = Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*.pdf") : new string[0];
                Assert.Empty(Meldungen(() => Klicken(bericht, "buttonDrucken")));
                string pdf = null;
                // Polls up to 100 times at 200 ms, about 20 seconds, until a new PDF shows up.
                for (int i = 0; i < 100 && pdf == null; i++)
                {
                    Thread.Sleep(200);
                    pdf = Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*.pdf").Except(vorher).FirstOrDefault() : null;
                }
                Assert.True(pdf != null, bericht.Name + ": kein PDF");
                // A further pause before pdfinfo reads the file.
                Thread.Sleep(500);
                // Runs pdfinfo and takes the number after "Pages:" (six characters) from its
                // output; each report must have at least one page.
                var info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                string ausgabe = info.StandardOutput.ReadToEnd();
                info.WaitForExit();
                int seiten = int.Parse(ausgabe.Split('\n').First(z => z.StartsWith("Pages:")).Substring(6).Trim());
                Assert.True(seiten >= 1, bericht.Name);
                bericht.Close();
            }
            haupt.Close();
        }
    }
}
