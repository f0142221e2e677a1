/*
 * Drives the booking-entry form through the main window against a prepared club database.
 * Erfassung opens the cockpit, clicks its entry button and returns the form that became active.
 * Eingeben fills the date, both account combo boxes and the amount by control name. One test saves
 * a booking and checks the stored row and its journal line. The other tries three invalid entries,
 * checks each message, and checks that the journal still holds its 8 rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FIBU_Light;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    public class BuchungTests
    {
        static Buchungserfassung Erfassung(MainForm Haupt)
        {
            // The waits give the forms time to load before AktivesForm is read. The cast fails if
            // the click made a different form active.
            Haupt.Formular_Öffnen("Cockpit", DockStyle.Fill, FormBorderStyle.None);
            Warten(100);
            Klicken(Haupt.AktivesForm, "buttonEinnahmenAusgabenErfassen");
            Warten(200);
            return (Buchungserfassung)Haupt.AktivesForm;
        }

        static void Eingeben(Buchungserfassung Fenster, string Datum, string Zahlungsmittelkonto, string Gegenkonto, string Betrag)
        {
            // The combo boxes are set by SelectedValue, so the account numbers must match the
            // values bound to their items. The amount goes in as text, which leaves the parsing to
            // the form.
            Element<DateTimePicker>(Fenster, "dateTimePickerBuchungsdatum").Value = DateTime.Parse(Datum);
            Element<ComboBox>(Fenster, "comboBoxZahlungsmittelkonto").SelectedValue = Zahlungsmittelkonto;
            Element<ComboBox>(Fenster, "comboBoxGegenkonto").SelectedValue = Gegenkonto;
            Element<TextBox>(Fenster, "textBoxBetrag").Text = Betrag;
        }

        [Fact]
        public void Eine_erfasste_Buchung_steht_mit_ihren_Werten_im_Buchungsjournal()
        {
            Vereinsdaten.Anlegen("FIBU_Erfassung");
            var haupt = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
            var erfassung = Erfassung(haupt);
            // Only the cash and the bank account are offered as payment accounts.
            Assert.Equal(new[] { "2700 - Kassa", "2800 - Bank" }, Element<ComboBox>(erfassung, "comboBoxZahlungsmittelkonto").Items.Cast<System.Data.DataRowView>().Select(r => r["Anzeige"]));

            Eingeben(erfassung, "2026-01-28", "2800", "4100", "12,5");
            // With 2800 chosen as payment account, the counter-account list holds the other
            // accounts but not the chosen one, so 2700 appears and 2800 does not.
            Assert.Equal(new[] { "2700", "4000", "4100", "7000", "7100" }, Element<ComboBox>(erfassung, "comboBoxGegenkonto").Items.Cast<System.Data.DataRowView>().Select(r => r["Kontonummer"]));
            Element<TextBox>(erfassung, "textBoxBelegnummer").Text = "B7";
            Element<TextBox>(erfassung, "textBoxBuchungstext").Text = "Spende Jänner";
            Assert.Empty(Meldungen(() => Klicken(erfassung, "ButtonSpeichern")));
            // The amount box is empty again, which shows the save went through and the form was
            // reset for the next entry.
            Assert.Equal("", Element<TextBox>(erfassung, "textBoxBetrag").Text);
            // The row is found by its receipt number. Period 1 matches the January booking date,
            // and the club, fiscal year and user match the logged-in session.
            Assert.Equal("1|1|2026|" + Vereinsdaten.Kassier, Wert("SELECT CAST(Periode AS nvarchar(10)) + N'|' + CAST(IDVerein AS nvarchar(10)) + N'|' + CAST(Wirtschaftsjahr AS nvarchar(10)) + N'|' + CAST(IDBenutzer AS nvarchar(10)) FROM Buchungsjournal WHERE Belegnummer = N'B7'"));

            var journal = Vereinsdaten.Öffnen<Buchungsjournal>(haupt);
            // The amount typed as 12,5 with a decimal comma shows as 12,50 with a euro sign, and
            // both accounts show as number and name.
            Assert.Contains("Buchungszeile|28.01.2026|9|1|2800 - Bank|4100 - Spenden|12,50 €|B7|Spende Jänner", Vereinsdaten.Zeilen(journal));
            haupt.Close();
        }

        [Fact]
        public void Erfassung_lehnt_einen_Betrag_ohne_Zahl_ein_fehlendes_Konto_und_einen_abgeschlossenen_Monat_ab()
        {
            Vereinsdaten.Anlegen("FIBU_Ablehnung");
            // Period 3 is marked as closed, which makes the March entry below fail.
            Sql("UPDATE Periodensperre SET Abgeschlossen = 1 WHERE Periode = 3 AND IDVerein = 1 AND Wirtschaftsjahr = 2026");
            var haupt = Vereinsdaten.Hauptfenster(Vereinsdaten.Kassier, "kassier");
            var erfassung = Erfassung(haupt);

            Eingeben(erfassung, "2026-02-28", "2700", "4000", "zwölf");
            var betrag = Meldungen(() => Klicken(erfassung, "ButtonSpeichern"));
            Eingeben(erfassung, "2026-03-31", "2700", "4000", "12");
            var gesperrt = Meldungen(() => Klicken(erfassung, "ButtonSpeichern"));
            // the next fiscal year has no accounts yet
            haupt.Wirtschaftjahr = 2027;
            // The form is opened again so that it picks up the changed fiscal year.
            erfassung = Erfassung(haupt);
            Eingeben(erfassung, "2027-01-31", "2700", "4000", "12");
            var konto = Meldungen(() => Klicken(erfassung, "ButtonSpeichern"));
            haupt.Close();

            Assert.StartsWith("Betrag ungültig: Der Betrag zwölf ist keine Zahl!", Assert.Single(betrag));
            Assert.StartsWith("Konto fehlt: ", Assert.Single(konto));
            Assert.StartsWith("Periode abgeschlossen: Der Monat März 2026 ist abgeschlossen", Assert.Single(gesperrt));
            // None of the three attempts adds a row; 8 is the count the prepared data already
            // holds.
            Assert.Equal("8", Wert("SELECT COUNT_BIG(ID) FROM Buchungsjournal"));
        }
    }
}
