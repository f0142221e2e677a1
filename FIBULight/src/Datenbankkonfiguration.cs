/*
 * Edits the stored SQL Server connection settings and restarts the application. When the form is
 * shown, the Windows login name is put into the checkbox text and the fields are filled from
 * calneTor_Config. Saving first tests the entered server and credentials against the master
 * database. It then stores all six values, calls Datenbank_prüfen_erzeugen, optionally keeps the
 * user name in application settings and calls Application.Restart. The test button runs only the
 * connection check, and closing the form restarts without saving.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using pelraVik;
using calneTor;

namespace FIBU_Light
{
    public partial class Datenbankkonfiguration : Form
    {
        #region Benutzereinstellungen 

        #region optionale Übergabeparameter  
        private bool configöffnen = false;
        #endregion

        #region globale Variablen
        bool loginöffnen = false;
        bool mandantenstammerzeugen = false;

        /// <summary>
        /// Holds the name shown in the checkbox text and later written to settings; it is set from
        /// Environment.UserName when the form is shown.
        /// </summary>
        string aktuellerbenutzername;
        int aktuellebenutzerid = 0;
        bool superuser = false;
        Color hintergrundfarbe = new Color();
        Color komplementärfarbe = new Color();
        Font schriftart;

        SqlConnection verbindung;

        Form ausgangsform;

        #endregion

        #region Übergabeparameter
        public bool ConfigÖffnen
        {
            set { configöffnen = value; }
            get { return configöffnen; }
        }
        public bool LoginÖffnen
        {
            set { loginöffnen = value; }
            get { return loginöffnen; }
        }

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

        public bool SuperUser
        {
            set { superuser = value; }
            get { return superuser; }
        }

        public SqlConnection Verbindung
        {
            set { verbindung = value; }
            get { return verbindung; }
        }

        public Color Hintergrundfarbe
        {
            set { hintergrundfarbe = value; }
            get { return hintergrundfarbe; }
        }

        public Color Komplementärfarbe
        {
            set { komplementärfarbe = value; }
            get { return komplementärfarbe; }
        }

        public Font Schriftart
        {
            set { schriftart = value; }
            get { return schriftart; }
        }

        public bool MandantenstammErzeugen
        {
            set { mandantenstammerzeugen = value; }
            get { return mandantenstammerzeugen; }
        }

        public Form AusgangsForm
        {
            set { ausgangsform = value; }
            get { return ausgangsform; }
        }
        #endregion
        #endregion

        #region Initialisierungsbereich
        /// <summary>
        /// Controls are built first, then the passed form is kept in AusgangsForm.
        /// </summary>
        public Datenbankkonfiguration(Form Forminstanz)
        {
            InitializeComponent();
            AusgangsForm = Forminstanz;
        }
        #endregion

        #region private Methoden
        /// <summary>
        /// The fields are filled in the Shown handler, not here.
        /// </summary>
        private void Datenbankkonfiguration_Load(object sender, EventArgs e)
        {

        }

        // Hier wird die gespeicherte Konfiguration ausgelesen
        public void Config_auslesen()
        {
            // Any failure is swallowed, so fields already read keep their new text and the
            // remaining fields stay as they were, which is empty on first display. Each value is
            // read through a new calneTor_Config instance.
            try
            {
                TextBoxServerbezeichnung.Text = new calneTor.calneTor_Config().Server_auslesen();
                TextboxDatenbankbezeichnung.Text = new calneTor.calneTor_Config().Datenbank_auslesen();
                TextBoxBenutzername.Text = new calneTor.calneTor_Config().Benutzer_auslesen();
                TextBoxPasswort.Text = new calneTor.calneTor_Config().Passwort_auslesen();
                TextBoxAbfragetimeout.Text = new calneTor.calneTor_Config().Abfragetimeout_auslesen().ToString();
                TextBoxMaxAnzahlAuditZeilen.Text = new calneTor.calneTor_Config().SQLAudit_auslesen().ToString();
            }
            catch
            {
            }
        }
        #endregion

        #region Ereignisbereich
        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // The check uses the master database, not the entered one, so it proves only the
                // server name and credentials. If it returns false, nothing is saved and no
                // message is shown here.
                if (new pelraVik.pelraVik_Verbindung().Verbindungsaufbau_erfolgreich(TextBoxServerbezeichnung.Text, "master", false, TextBoxBenutzername.Text, TextBoxPasswort.Text) == false) { return; }

                // Arguments are evaluated before the call, so empty or non-numeric timeout or
                // audit text makes Convert.ToInt32 throw and nothing is saved. For example, "abc"
                // leads to the error box below.
                new calneTor.calneTor_Config().Config_speichern(TextBoxServerbezeichnung.Text, TextboxDatenbankbezeichnung.Text, TextBoxBenutzername.Text, TextBoxPasswort.Text, Convert.ToInt32(TextBoxAbfragetimeout.Text), Convert.ToInt32(TextBoxMaxAnzahlAuditZeilen.Text));

                // This takes no arguments and runs after the configuration is stored. If it
                // throws, the error box appears but the new configuration stays saved.
                new calneTor.calneTor_pelraVik().Datenbank_prüfen_erzeugen();

                if (checkBoxBenutzeranlage.Checked)
                {
                    // Saved, so that the start after Application.Restart creates the user.
                    Properties.Settings.Default.anzulegenderBenutzer = AktuellerBenutzername;
                    // When the box is unchecked, a user name saved earlier in settings is left
                    // unchanged.
                    Properties.Settings.Default.Save();
                }

                MessageBox.Show("Die Verbindung zum SQL-Server " + TextBoxServerbezeichnung.Text + " wurde erfolgreich gespeichert. Das Programm wird neu gestartet!", "Verbindung erfolgreich gespeichert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // This runs only after the user confirms the message box.
                Application.Restart();
            }
            catch (Exception fehlermeldung)
            {
                MessageBox.Show("Fehlermeldung: " + "\r\n" + fehlermeldung.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same check used for saving. A false result ends the handler without
                // a success message.
                if (new pelraVik.pelraVik_Verbindung().Verbindungsaufbau_erfolgreich(TextBoxServerbezeichnung.Text, "master", false, TextBoxBenutzername.Text, TextBoxPasswort.Text) == false) { return; }

                MessageBox.Show("Die Verbindung zum SQL-Server " + TextBoxServerbezeichnung.Text + " wurde erfolgreich geprüft", "Verbindung erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception fehlermeldung)
            {
                MessageBox.Show("Fehlermeldung: " + "\r\n" + fehlermeldung.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Datenbankkonfiguration_Shown(object sender, EventArgs e)
        {
            // This replaces any name the caller set through AktuellerBenutzername before the form
            // was shown.
            AktuellerBenutzername = Environment.UserName;

            checkBoxBenutzeranlage.Text = "aktuellen Benutzer " + AktuellerBenutzername + " als Superuser anlegen?";

            // The fields are reloaded from the stored configuration every time the Shown event
            // fires.
            Config_auslesen();

            TextBoxServerbezeichnung.Select();
        }

        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            // Restarts the whole application, not only this form, and discards unsaved field
            // entries.
            Application.Restart();
        }
        #endregion

    }
}
