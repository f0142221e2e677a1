/*
 * Lets the current user set a new password by typing it twice, writes it to bsrBenutzerverwaltung
 * and then refreshes the calling MainForm. The form is built with the MainForm that opens it. On
 * Shown it copies that form's connection, user ID and user name, which Passwort_speichern needs
 * later. Return in the first box moves to the second; Return in the second box or a click on
 * ButtonSpeichern runs Passwort_speichern. Closing quits the whole application when
 * MainForm.VonLoginGeöffnet is true, and otherwise closes only this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using pelraVik;
using calneTor;


namespace FIBU_Light
{
    public partial class Kennwort : Form
    {

        #region Globale Variablen

        //Datei SystemEinstellungen
        private String pfadusersettings;

        public string PfadUserSettings
        {
            get { return pfadusersettings; }
            set { pfadusersettings = value; }
        }

        //Aktueller Benutzername
        private String aktuellerbenutzername;

        public string AktuellerBenutzername
        {
            get { return aktuellerbenutzername; }
            set { aktuellerbenutzername = value; }
        }

        /// <summary>
        /// Set in Kennwort_Shown from MainForm and used as the WHERE ID of the password update; it
        /// stays 0 until Shown has run.
        /// </summary>
        private int aktuellebenutzerid;

        public int AktuelleBenutzerID
        {
            get { return aktuellebenutzerid; }
            set { aktuellebenutzerid = value; }
        }

        /// <summary>
        /// Taken from MainForm in Kennwort_Shown and passed to every query here; this form neither
        /// opens nor disposes it.
        /// </summary>
        private SqlConnection verbindung;

        public SqlConnection Verbindung
        {
            get { return verbindung; }
            set { verbindung = value; }
        }

        //Hintergrundfarbe
        private Color hintergrundfarbe;

        public Color Hintergrundfarbe
        {
            get { return hintergrundfarbe; }
            set { hintergrundfarbe = value; }
        }

        //Schriftart
        private Font schriftart;

        public Font Schriftart
        {
            get { return schriftart; }
            set { schriftart = value; }
        }

        //Formular aus dem aufgerufen wird
        private Form ausgangsform;

        /// <summary>
        /// Must be a MainForm, because Kennwort_Shown, Passwort_speichern and ButtonSchließen_Click
        /// all cast it, and any other form raises InvalidCastException.
        /// </summary>
        public Form AusgangsForm
        {
            get { return ausgangsform; }
            set { ausgangsform = value; }
        }


        //Superuser
        private Boolean superuser;

        public Boolean SuperUser
        {
            get { return superuser; }
            set { superuser = value; }
        }

        #endregion

        #region Standards

        public Kennwort(Form Forminstanz)
        {
            InitializeComponent();

            AusgangsForm = Forminstanz;
        }

        private void Kennwort_Load(object sender, EventArgs e)
        {
        }

        #endregion


        /*####################################################
        /* Methoden
        /*##################################################*/
        #region Methoden
        #region Passwort_speichern
        public void Passwort_speichern()
        {
            // Any exception from the queries or the MainForm calls, including a failed cast, ends
            // in the message box below; steps that already ran, such as the update, stay done.
            try
            {
                // Ordinal, case-sensitive comparison; two empty boxes also count as equal and go
                // on to the update.
                if (textBoxNeuesPasswort.Text == textBoxPasswort.Text)
                {
                    labelWarnmeldung.Visible = false;


                    // The new text goes through calneTor_Schlüsselung.verschlüsseln and then
                    // SqlText before being joined into the statement, so only the row with the ID
                    // copied in Kennwort_Shown changes. Afterwards MainForm reloads design, user
                    // info, Vereine and permissions. It clears VonLoginGeöffnet so closing no
                    // longer quits, re-reads ID and Superuser by user name, and opens Cockpit.
                    new pelraVik_Abfrage().prüfen_ausführen("Update bsrBenutzerverwaltung SET Passwort = '" + SqlText(new calneTor_Schlüsselung().verschlüsseln(textBoxNeuesPasswort.Text)) + "' WHERE ID = " + AktuelleBenutzerID + " ", Verbindung, "Systemuser");

                    //StandardDesign und Benutzerinformationem im mainForm aktualisieren
                    ((MainForm)AusgangsForm).StandardDesign_laden();
                    ((MainForm)AusgangsForm).InformationenUndBerechtigungen_laden();
                    ((MainForm)AusgangsForm).Vereine_Laden();

                    ((MainForm)AusgangsForm).Berechtigung_prüfen();


                    ((MainForm)AusgangsForm).VonLoginGeöffnet = false;

                    //Angemeldeten Benutzern Zugangsdaten für Programmzugriff zuweisen
                    ((MainForm)AusgangsForm).AktuellerBenutzername = AktuellerBenutzername;
                    ((MainForm)AusgangsForm).AktuelleBenutzerID = new pelraVik_Abfrage().prüfen_ausführen_ReturnInt("SELECT ID AS ID FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlText(AktuellerBenutzername) + "' ", Verbindung, "Systemuser");

                    ((MainForm)AusgangsForm).SuperUser = new pelraVik_Abfrage().prüfen_ausführen_ReturnBool("SELECT Superuser AS Superuser FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlText(AktuellerBenutzername) + "'", Verbindung, "Systemuser");

                    ((MainForm)AusgangsForm).Formular_Öffnen("Cockpit", DockStyle.Fill, FormBorderStyle.None);


                }
                else
                {
                    // On a mismatch only the warning appears; both boxes keep their text and
                    // nothing is written.
                    labelWarnmeldung.Visible = true;

                }
            }
            catch (Exception es)
            {
                // The message shows only the exception text, not its type or stack.
                MessageBox.Show("Fehlermeldung: " + "\r\n" + es.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region SqlText
        //Hochkommas für SQL-Zeichenketten maskieren
        private static string SqlText(string wert)
        {
            // Doubles each single quote and turns null into an empty string, for example a'b
            // becomes a''b.
            return (wert ?? "").Replace("'", "''");
        }
        #endregion

        #endregion

        /*##################################################
        /* Ereignisse
        /*##################################################*/
        #region Ereignisse
        #region ButtonSpeichern_Click
        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // Passwort_speichern shows its own message box for exceptions, so this handler
                // only sees what escapes that method.
                Passwort_speichern();

            }
            catch (Exception es)
            {
                MessageBox.Show("Fehlermeldung: " + "\r\n" + es.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }
        #endregion

        #region ButtonVerbindungTesten_Click
        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception es)
            {
                MessageBox.Show("Fehlermeldung: " + "\r\n" + es.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region Kennwort_Shown
        private void Kennwort_Shown(object sender, EventArgs e)
        {

            // Read here rather than in the constructor, so values MainForm sets after creating
            // this form but before showing it are picked up; Passwort_speichern depends on all
            // three.
            Verbindung = ((MainForm)AusgangsForm).Verbindung;

            AktuelleBenutzerID = ((MainForm)AusgangsForm).AktuelleBenutzerID;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;

            // Input starts in the first box, with any existing text selected so typing replaces
            // it.
            textBoxNeuesPasswort.Focus();

            textBoxNeuesPasswort.SelectAll();

        } 
        #endregion

        #region ButtonSchließen_Click
        /// <summary>
        /// Also runs on Escape, because the designer makes ButtonSchließen the form's CancelButton.
        /// </summary>
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            //Von Login geöffnet --> rausschmeißen
            if (((MainForm)ausgangsform).VonLoginGeöffnet == true)
            {
                // Application.Exit closes every open form of the program, not only this one.
                Application.Exit();
            }
            else
            {
                //Wenn von Login nicht geöffnet Form schließen
                this.Close();
            }
        } 
        #endregion

        #region textBoxNeuesPasswort_TextChanged
        private void textBoxNeuesPasswort_TextChanged(object sender, EventArgs e)
        {

        } 
        #endregion

        #region textBoxNeuesPasswort_KeyUp
        private void textBoxNeuesPasswort_KeyUp(object sender, KeyEventArgs e)
        {
            // Return here only moves on to the repeat box; it does not save.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                textBoxPasswort.Focus();
                textBoxPasswort.SelectAll();
            }
        } 
        #endregion

        #region textBoxPasswort_TextChanged
        private void textBoxPasswort_TextChanged(object sender, EventArgs e)
        {

        } 
        #endregion

        #region textBoxPasswort_KeyUp
        private void textBoxPasswort_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Same path as ButtonSpeichern, so Return here saves or shows the mismatch
                // warning.
                Passwort_speichern();
            }
        }
        #endregion


        #endregion

    }
}
