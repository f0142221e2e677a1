/*
 * Records one cash booking at a time for the club and fiscal year chosen in the main window. When
 * the form is shown, it copies the connection, the user and the selection from the MainForm that
 * opened it. It then loads the club's active ledger accounts for that year into one table and
 * binds two filtered views of it: payment accounts in the first list and every other account in
 * the second. Changing the payment account rebuilds the second list. Saving checks the amount and
 * both accounts, refuses months marked closed by a period lock, inserts one journal row and clears
 * the entry fields for the next booking.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace FIBU_Light
{
    /// <summary>
    /// Erfassung von Einnahmen und Ausgaben des im Hauptfenster gewählten Vereins und Wirtschaftsjahres.
    /// </summary>
    public partial class Buchungserfassung : Form
    {
        string aktuellerbenutzername;
        /// <summary>
        /// Aktueller Benutzername.
        /// </summary>
        public string AktuellerBenutzername
        {
            get { return aktuellerbenutzername; }
            set { aktuellerbenutzername = value; }
        }

        int aktuellebenutzerid;
        /// <summary>
        /// ID des aktuellen Benutzers in der Datenbank.
        /// </summary>
        public int AktuelleBenutzerID
        {
            get { return aktuellebenutzerid; }
            set { aktuellebenutzerid = value; }
        }

        SqlConnection verbindung;
        /// <summary>
        /// Verbindung zur Datenbank.
        /// </summary>
        public SqlConnection Verbindung
        {
            get { return verbindung; }
            set { verbindung = value; }
        }

        /// <summary>
        /// Must be a MainForm, because the Shown handler casts it before its try block; any other
        /// form type raises an InvalidCastException there.
        /// </summary>
        Form ausgangsform;
        /// <summary>
        /// Form, von der diese Form ausgeführt wurde.
        /// </summary>
        public Form AusgangsForm
        {
            get { return ausgangsform; }
            set { ausgangsform = value; }
        }

        int idverein;
        /// <summary>
        /// ID des gewählten Vereins.
        /// </summary>
        public int IDVerein
        {
            get { return idverein; }
            set { idverein = value; }
        }

        int wirtschaftsjahr;
        /// <summary>
        /// Gewähltes Wirtschaftsjahr.
        /// </summary>
        public int Wirtschaftsjahr
        {
            get { return wirtschaftsjahr; }
            set { wirtschaftsjahr = value; }
        }

        /// <summary>
        /// Active accounts of the club and year, filled in the Shown handler. It is null until
        /// then, which Gegenkonten_laden checks.
        /// </summary>
        DataTable sachkonten;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="Forminstanz"></param>
        public Buchungserfassung(Form Forminstanz)
        {
            InitializeComponent();

            //Ausgangsform an Variable zuweisen:
            AusgangsForm = Forminstanz;
        }

        /// <summary>
        /// Connection, user, club and year are read from the main window when this form appears,
        /// not when it is constructed.
        /// </summary>
        private void Buchungserfassung_Shown(object sender, EventArgs e)
        {
            // Eigenschaften zuweisen:
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
            AktuelleBenutzerID = ((MainForm)AusgangsForm).AktuelleBenutzerID;
            IDVerein = ((MainForm)AusgangsForm).IDVerein;
            Wirtschaftsjahr = ((MainForm)AusgangsForm).Wirtschaftjahr;

            try
            {
                // aktive Sachkonten des Vereins im Wirtschaftsjahr
                SqlCommand abfrage = new SqlCommand(@"
                    SELECT Kontonummer, Kontonummer + ' - ' + Bezeichnung AS Anzeige, CAST(Zahlungsmittelkonto AS bit) AS Zahlungsmittelkonto
                    FROM Sachkontenstamm
                    WHERE IDVerein = @IDVerein AND Wirtschaftsjahr = @Wirtschaftsjahr AND (inaktiv IS NULL OR inaktiv = 0)
                    ORDER BY Kontonummer", Verbindung);
                abfrage.Parameters.AddWithValue("@IDVerein", IDVerein);
                abfrage.Parameters.AddWithValue("@Wirtschaftsjahr", Wirtschaftsjahr);
                // The fill needs no explicit Open, because SqlDataAdapter opens a closed
                // connection itself and closes it again afterwards.
                sachkonten = new DataTable();
                new SqlDataAdapter(abfrage).Fill(sachkonten);

                comboBoxZahlungsmittelkonto.DisplayMember = "Anzeige";
                comboBoxZahlungsmittelkonto.ValueMember = "Kontonummer";
                // The view keeps only rows whose bit column is true and sorts them by account
                // number; the account number of the selected row becomes SelectedValue.
                comboBoxZahlungsmittelkonto.DataSource = new DataView(sachkonten, "Zahlungsmittelkonto = true", "Kontonummer", DataViewRowState.CurrentRows);
                Gegenkonten_laden();

                // Today is proposed for the current year or when no year is set (0); for any other
                // year the default is January 1 of that year, so it falls inside the chosen year.
                dateTimePickerBuchungsdatum.Value = Wirtschaftsjahr == DateTime.Today.Year || Wirtschaftsjahr == 0 ? DateTime.Today : new DateTime(Wirtschaftsjahr, 1, 1);
            }
            catch (Exception z)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + z.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Gegenkonten sind alle anderen aktiven Konten des Vereins
        private void Gegenkonten_laden()
        {
            // Guards calls that arrive before the Shown handler has filled the table.
            if (sachkonten == null) return;

            // SelectedValue is the account number of the chosen payment account; single quotes are
            // doubled so the value can sit inside the quoted literal of the row filter below.
            string zahlungsmittelkonto = Convert.ToString(comboBoxZahlungsmittelkonto.SelectedValue).Replace("'", "''");
            comboBoxGegenkonto.DisplayMember = "Anzeige";
            comboBoxGegenkonto.ValueMember = "Kontonummer";
            // Only the chosen payment account is excluded, so other payment accounts stay
            // selectable as counter-accounts. For example, with accounts 2700, 2800 and 4000 and
            // 2700 chosen, the list shows 2800 and 4000.
            comboBoxGegenkonto.DataSource = new DataView(sachkonten, "Kontonummer <> '" + zahlungsmittelkonto + "'", "Kontonummer", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Keeps the counter-account list in step with the chosen payment account.
        /// </summary>
        private void comboBoxZahlungsmittelkonto_SelectedIndexChanged(object sender, EventArgs e)
        {
            Gegenkonten_laden();
        }

        /// <summary>
        /// Speichert die Buchung im Buchungsjournal.
        /// </summary>
        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                double betrag;
                // TryParse uses the current culture, so under a German culture "12,50" parses as
                // 12.5; text that cannot be parsed stops the save with a message.
                if (!double.TryParse(textBoxBetrag.Text, out betrag))
                {
                    MessageBox.Show("Der Betrag " + textBoxBetrag.Text + " ist keine Zahl! Bitte geben Sie den Betrag erneut ein.", "Betrag ungültig", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // SelectedValue is null when a list has no rows, for example when the club has no
                // payment account in this year.
                if (comboBoxZahlungsmittelkonto.SelectedValue == null || comboBoxGegenkonto.SelectedValue == null)
                {
                    MessageBox.Show("Bitte wählen Sie ein Zahlungsmittelkonto und ein Gegenkonto aus!", "Konto fehlt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only the date part is stored. Its month number becomes the period, so a booking
                // in March is period 3, and the lock query uses the same number.
                DateTime datum = dateTimePickerBuchungsdatum.Value.Date;

                // abgeschlossene Perioden dürfen nicht mehr bebucht werden
                SqlCommand sperre = new SqlCommand("SELECT Abgeschlossen FROM Periodensperre WHERE IDVerein = @IDVerein AND Wirtschaftsjahr = @Wirtschaftsjahr AND Periode = @Periode AND Abgeschlossen = 1", Verbindung);
                sperre.Parameters.AddWithValue("@IDVerein", IDVerein);
                sperre.Parameters.AddWithValue("@Wirtschaftsjahr", Wirtschaftsjahr);
                sperre.Parameters.AddWithValue("@Periode", datum.Month);

                SqlCommand buchung = new SqlCommand(@"
                    INSERT INTO Buchungsjournal (Datum, Periode, Zahlungsmittelkonto, [Aufwand/Erfolg-Konto], Betrag, Belegnummer, Buchungstext, IDVerein, Wirtschaftsjahr, IDBenutzer)
                    VALUES (@Datum, @Periode, @Zahlungsmittelkonto, @Gegenkonto, @Betrag, @Belegnummer, @Buchungstext, @IDVerein, @Wirtschaftsjahr, @IDBenutzer)", Verbindung);
                buchung.Parameters.AddWithValue("@Datum", datum);
                buchung.Parameters.AddWithValue("@Periode", datum.Month);
                buchung.Parameters.AddWithValue("@Zahlungsmittelkonto", comboBoxZahlungsmittelkonto.SelectedValue);
                buchung.Parameters.AddWithValue("@Gegenkonto", comboBoxGegenkonto.SelectedValue);
                buchung.Parameters.AddWithValue("@Betrag", betrag);
                buchung.Parameters.AddWithValue("@Belegnummer", textBoxBelegnummer.Text);
                buchung.Parameters.AddWithValue("@Buchungstext", textBoxBuchungstext.Text);
                buchung.Parameters.AddWithValue("@IDVerein", IDVerein);
                buchung.Parameters.AddWithValue("@Wirtschaftsjahr", Wirtschaftsjahr);
                buchung.Parameters.AddWithValue("@IDBenutzer", AktuelleBenutzerID);

                // The lock check and the insert run on one opened connection. The finally closes
                // it on every path, including the early return for a closed month and any SQL
                // error, which then reaches the outer catch.
                try
                {
                    Verbindung.Open();
                    // ExecuteScalar returns null when no row matches, meaning the month is not
                    // locked; any returned row means that month has Abgeschlossen = 1.
                    if (sperre.ExecuteScalar() != null)
                    {
                        MessageBox.Show("Der Monat " + datum.ToString("MMMM yyyy") + " ist abgeschlossen und kann nicht mehr bebucht werden!", "Periode abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning here skips the field reset below, so the entry stays on screen
                        // and can be saved again with a different date.
                        return;
                    }
                    buchung.ExecuteNonQuery();
                }
                finally
                {
                    Verbindung.Close();
                }

                // The date and both accounts are kept, so several bookings on the same accounts
                // can be entered in a row; focus goes back to the amount.
                textBoxBetrag.Text = null;
                textBoxBelegnummer.Text = null;
                textBoxBuchungstext.Text = null;
                textBoxBetrag.Select();
            }
            catch (Exception z)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + z.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes this form; each booking was already written when it was saved, so nothing is left
        /// pending.
        /// </summary>
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
