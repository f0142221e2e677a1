/*
 * Acts as a start menu for the bookkeeping functions. The constructor takes the launching form,
 * which must be a MainForm, and reads its connection, user name and user ID once into this form's
 * properties. Each menu button then asks that same MainForm to open another form by name, passing
 * how it should be docked and bordered. The help button instead opens a PDF from the program
 * folder with the system's default handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FIBU_Light
{
    public partial class Cockpit : Form
    {
        private string aktuellerbenutzername;
        private int aktuellebenutzerid;
        private System.Data.SqlClient.SqlConnection verbindung;
        private System.Drawing.Color hintergrundfarbe;
        private System.Drawing.Font schriftart;
        private System.Windows.Forms.Form ausgangsform;

        #region "sonstige Variablen"

        public string AktuellerBenutzername
        {
            set { aktuellerbenutzername = value; }
            get { return aktuellerbenutzername; }
        }

        public int AktuelleBenutzerID
        {
            set { aktuellebenutzerid = value; }
            get { return aktuellebenutzerid; }
        }

        public System.Data.SqlClient.SqlConnection Verbindung
        {
            set { verbindung = value; }
            get { return verbindung; }
        }

        public System.Drawing.Color Hintergrundfarbe
        {
            set { hintergrundfarbe = value; }
            get { return hintergrundfarbe; }
        }

        public System.Drawing.Font Schriftart
        {
            set { schriftart = value; }
            get { return schriftart; }
        }

        public System.Windows.Forms.Form AusgangsForm
        {
            set { ausgangsform = value; }
            get { return ausgangsform; }
        }

        #endregion "sonstige Variablen"

        #region "Initialisierungen"

        /// <summary>
        /// Forminstanz must be a MainForm; any other Form type makes the casts below throw
        /// InvalidCastException during construction.
        /// </summary>
        public Cockpit(System.Windows.Forms.Form Forminstanz)
        {
            InitializeComponent();
            // Assigned first because the three following lines read the connection and user data
            // through this property.
            this.AusgangsForm = Forminstanz;
            // The connection object and user values are read only here, so later changes on the
            // MainForm are not reflected in this form's properties.
            this.Verbindung = ((MainForm)AusgangsForm).Verbindung;
            this.AktuellerBenutzername = ((MainForm)this.AusgangsForm).AktuellerBenutzername;
            this.AktuelleBenutzerID = ((MainForm)AusgangsForm).AktuelleBenutzerID;
        }

        #endregion "Initialisierungen"

        #region "Form Ereignisse"

        private void Cockpit_Load(object sender, System.EventArgs e)
        {
        }

        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + Ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + Ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cockpit_Shown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + Ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Application.Exit ends the whole application, not only this cockpit form.
        /// </summary>
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion "Form Ereignisse"

        /// <summary>
        /// Booking entry is opened docked to fill its container with no border, unlike the other
        /// forms, which open undocked in their own window.
        /// </summary>
        private void buttonEinnahmenAusgabenErfassen_Click(object sender, EventArgs e)
        {
            ((MainForm)AusgangsForm).Formular_Öffnen("Buchungserfassung", DockStyle.Fill, FormBorderStyle.None);
        }

        /// <summary>
        /// Opens the period closing as a tool window.
        /// </summary>
        private void buttonPeriodensperreÖffnen_Click(object sender, EventArgs e)
        {
            ((MainForm)AusgangsForm).Formular_Öffnen("Periodensperre", DockStyle.None, FormBorderStyle.FixedToolWindow);
        }

        /// <summary>
        /// Opened undocked with a sizable border, the same settings used for the cash book and the
        /// journal.
        /// </summary>
        private void buttonEinnahmenAusgabenRechnung_Click(object sender, EventArgs e)
        {
            ((MainForm)AusgangsForm).Formular_Öffnen("EinnahmenAusgabenRechnung", DockStyle.None, FormBorderStyle.Sizable);
        }

        private void buttonKassabuch_Click(object sender, EventArgs e)
        {
            ((MainForm)AusgangsForm).Formular_Öffnen("Kassabuch", DockStyle.None, FormBorderStyle.Sizable);
        }

        private void buttonAnleitungÖffnen_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is built from the executable's folder, so the PDF must sit next to the
                // program. Process.Start hands it to whatever application is associated with PDF
                // files.
                System.Diagnostics.Process.Start(Application.StartupPath + @"\Anleitung FIBU Light.pdf");
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + Ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonBuchungsjournal_Click(object sender, EventArgs e)
        {
            ((MainForm)AusgangsForm).Formular_Öffnen("Buchungsjournal", DockStyle.None, FormBorderStyle.Sizable);
        }
    }
}
