/*
 * Signs a user in against the bsrBenutzerverwaltung table and passes the user's name, ID and
 * superuser flag to the MainForm given to the constructor, which then loads its design and
 * permissions and opens a screen. Login_Shown must run first, because it copies the connection
 * from MainForm and sets the settings-file path that the click and Leave handlers read and write.
 * The last user name is kept in a text file in the application data folder and prefilled when the
 * form is shown. A user without a stored password is sent to the Kennwort form. A matching
 * password opens the Cockpit and sets ErfolgreicherLogin, so closing this form does not end the
 * application.
 */
using pelraVik;
using calneTor;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace FIBU_Light
{
    public partial class Login : Form
    {
        /// <summary>
        /// Full path of the text file that holds the last used user name. It is set only in
        /// Login_Shown, so it is null until the form has been shown.
        /// </summary>
        private string pfadusersettings;
        private string aktuellerbenutzername;
        private int aktuellebenutzerid;

        /// <summary>
        /// Connection taken from MainForm in Login_Shown; this form's code neither opens nor
        /// disposes it.
        /// </summary>
        private SqlConnection verbindung;

        private Color hintergrundfarbe;
        private Font schriftart;

        /// <summary>
        /// Caller form. Every use casts it with "as MainForm", so any other form type gives null
        /// and a NullReferenceException at the first member access.
        /// </summary>
        private Form ausgangsform;

        private bool superuser;

        /// <summary>
        /// Read by Login_FormClosed. It becomes true only after a password has matched; while it is
        /// false, closing the form ends the application.
        /// </summary>
        private bool erfolgreicherlogin;

        public string PfadUserSettings
        {
            get { return pfadusersettings; }
            set { pfadusersettings = value; }
        }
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
        public bool SuperUser
        {
            get { return superuser; }
            set { superuser = value; }
        }
        public bool ErfolgreicherLogin
        {
            get { return erfolgreicherlogin; }
            set { erfolgreicherlogin = value; }
        }

        /// <summary>
        /// Only stores the caller form. The connection and the settings path are filled in later,
        /// in Login_Shown.
        /// </summary>
        public Login(Form Forminstanz)
        {
            InitializeComponent();
            AusgangsForm = Forminstanz;

            ErfolgreicherLogin = false;
        }

        //Maskiert Hochkommas für die Verwendung in SQL-Zeichenketten
        private static string SqlWert(string wert)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b; null is returned as null.
            return wert == null ? null : wert.Replace("'", "''");
        }

        private void Login_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This button is also the form's AcceptButton, so Enter triggers it. The checks run in
        /// order: inactive flag, then existence by count, then stored password; each later step
        /// runs only if the earlier ones let it through.
        /// </summary>
        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                //Mit Login anmelden
                AktuellerBenutzername = this.textBoxBenutzername.Text;

                if (AktuellerBenutzername != null)
                {
                    // An inactive user is stopped before any password check, and the form stays
                    // open so another name can be entered.
                    if (new pelraVik_Abfrage().prüfen_ausführen_ReturnBool(@"SELECT Inaktiv AS Inaktiv FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"'", Verbindung, @"Systemuser") == true)
                    {
                        MessageBox.Show(@"Der von Ihnen gewählte Benutzer: " + AktuellerBenutzername + @" ist inaktiv." + Environment.NewLine + Environment.NewLine + @"Bitte schalten Sie Ihren Benutzer frei oder melden Sie sich mit einem anderen aktiven Benutzer an! ", @"Benutzer inaktiv", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // A count of 0 means no row has this name, so the user is refused; any other count
                // goes on to the password lookup.
                bool unbekannterBenutzer = new pelraVik_Abfrage().prüfen_ausführen_ReturnInt("SELECT COUNT_BIG(ID) AS Anzahl FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser") == 0;
                if (unbekannterBenutzer)
                {
                    MessageBox.Show(@"Der aktuelle Benutzer: " + AktuellerBenutzername + @" ist nicht berechtigt das Programm zu starten! ", @"Keine Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string passwortentschlüsselt = null;
                    string gespeichertesPasswort = null;
                    try
                    {
                        gespeichertesPasswort = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT Passwort FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
                    }
                    catch
                    {
                        // Rethrows to the outer catch, which shows the message in one error box
                        // and leaves the form open.
                        throw;
                    }
                    // A null or empty stored password skips decryption and leaves
                    // passwortentschlüsselt null, which the next branch treats as no password set.
                    if (!string.IsNullOrEmpty(gespeichertesPasswort))
                    {
                        passwortentschlüsselt = new calneTor_Schlüsselung().entschlüsseln(gespeichertesPasswort);
                    }

                    // With no password set, the user is signed in to MainForm without typing one
                    // and sent to the Kennwort form. ErfolgreicherLogin is not set on this path,
                    // so Login_FormClosed still calls Application.Exit when this form closes.
                    if (passwortentschlüsselt == null)
                    {
                        MessageBox.Show(@"Für den angegebenen Benutzer: " + AktuellerBenutzername + @" ist wurde noch kein Paswwort vergeben bzw. das Passwort wurde durch den Administrator zurück gesetzt. Bitte vergeben Sie nun ein Passwort. ", @"Kein Passwort vergeben oder zurückgesetzt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        (AusgangsForm as MainForm).AktuellerBenutzername = AktuellerBenutzername;
                        (AusgangsForm as MainForm).AktuelleBenutzerID = new pelraVik_Abfrage().prüfen_ausführen_ReturnInt("SELECT ID AS ID FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
                        (AusgangsForm as MainForm).SuperUser = new pelraVik_Abfrage().prüfen_ausführen_ReturnBool("SELECT Superuser AS Superuser FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"'", Verbindung, @"Systemuser");

                        // Overwrites the whole file with the current name so it is prefilled at
                        // the next start.
                        System.IO.File.WriteAllText(this.PfadUserSettings, this.textBoxBenutzername.Text);

                        (AusgangsForm as MainForm).StandardDesign_laden();
                        (AusgangsForm as MainForm).InformationenUndBerechtigungen_laden();

                        (AusgangsForm as MainForm).Formular_Öffnen(@"Kennwort", DockStyle.None, FormBorderStyle.FixedToolWindow);
                    }
                    else
                    {
                        // Ordinal, case-sensitive comparison of the decrypted value with the box
                        // text; any difference refuses the sign-in and keeps the form open.
                        if (passwortentschlüsselt != this.textBoxPasswort.Text)
                        {
                            //Passwortanmeldung war nicht erfolgreich
                            MessageBox.Show(@"Das angegebene Passwort für den Benutzer: " + AktuellerBenutzername + @" ist nicht korrekt! Die Anmeldung ist fehlgeschlagen. ", @"Anmeldung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            //Programm ohne eine Passwortänderung starten
                            (AusgangsForm as MainForm).AktuellerBenutzername = AktuellerBenutzername;
                            (AusgangsForm as MainForm).AktuelleBenutzerID = new pelraVik_Abfrage().prüfen_ausführen_ReturnInt("SELECT ID AS ID FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
                            (AusgangsForm as MainForm).SuperUser = new pelraVik_Abfrage().prüfen_ausführen_ReturnBool("SELECT Superuser AS Superuser FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"'", Verbindung, @"Systemuser");

                            System.IO.File.WriteAllText(this.PfadUserSettings, this.textBoxBenutzername.Text);

                            (AusgangsForm as MainForm).StandardDesign_laden();
                            (AusgangsForm as MainForm).InformationenUndBerechtigungen_laden();
                            (AusgangsForm as MainForm).Vereine_Laden();

                            (AusgangsForm as MainForm).Berechtigung_prüfen();

                            // Must be set before the form closes, so that Login_FormClosed does
                            // not exit the application once the Cockpit is open.
                            ErfolgreicherLogin = true;

                            (AusgangsForm as MainForm).Formular_Öffnen("Cockpit", DockStyle.Fill, FormBorderStyle.None);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches any exception from the lookups, the decryption, the file write or the
                // MainForm calls, and shows only its message.
                MessageBox.Show(@"Fehlermeldung: " + Environment.NewLine + ex.Message, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Fehlermeldung: " + Environment.NewLine + ex.Message, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after the form is first displayed, so it sets up the connection and the path only
        /// here; handlers that fire earlier would see them as null.
        /// </summary>
        private void Login_Shown(object sender, EventArgs e)
        {
            this.Verbindung = (AusgangsForm as MainForm).Verbindung;
            // The path is the user's application data folder followed by
            // \FIBU_Light_User_Settings.txt.
            this.PfadUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\FIBU_Light_User_Settings.txt";

            //Auslesen des letzten Benutzers
            try
            {
                // On a first start the file does not exist, so ReadAllText throws, an error box is
                // shown, and the name box stays empty.
                this.textBoxBenutzername.Text = System.IO.File.ReadAllText(this.PfadUserSettings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Fehlermeldung: " + Environment.NewLine + ex.Message, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.AktuellerBenutzername = this.textBoxBenutzername.Text;

            //Prüfung ob der Benutzer existiert
            string benutzer = null;
            try
            {
                benutzer = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT Benutzername FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
            }
            catch
            {
            }

            //Setzen des Fokuses
            if (this.textBoxBenutzername.Text == "")
            {
                // With an empty name the focus goes to the name box; otherwise it goes to the
                // password box, so a returning user only types the password.
                this.textBoxBenutzername.Focus();
                this.textBoxBenutzername.SelectAll();
            }
            else
            {
                this.textBoxPasswort.Focus();
                this.textBoxPasswort.SelectAll();
            }
        }

        /// <summary>
        /// Ends the whole application, not only this dialog; the button is also the CancelButton,
        /// so Escape does the same.
        /// </summary>
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// When focus leaves the name box, the handler refills an empty box from the settings file.
        /// A user who exists, is active and has no stored password is then signed in and sent to
        /// the Kennwort form at once.
        /// </summary>
        private void textBoxBenutzername_Leave(object sender, EventArgs e)
        {
            //Setzt den Text wenn der Text leer ist und wenn die Datei einen Benutzernamen beinhaltet.
            try
            {
                // The file is read twice. If it is missing, the error box appears but the method
                // goes on with the current box text.
                if (System.IO.File.ReadAllText(this.PfadUserSettings) != @"" && (this.textBoxBenutzername.Text == @"" || this.textBoxBenutzername.Text == null))
                {
                    this.textBoxBenutzername.Text = System.IO.File.ReadAllText(this.PfadUserSettings);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Fehlermeldung: " + Environment.NewLine + ex.Message, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Prüfung ob der Benutzer existiert
            AktuellerBenutzername = this.textBoxBenutzername.Text;
            string benutzer = null;
            string passwortentschlüsselt = null;
            // If the name lookup fails, benutzer stays null, and the final condition then fails,
            // so nothing opens.
            try
            {
                benutzer = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT Benutzername FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
            }
            catch
            {
            }
            string gespeichertesPasswort = null;
            try
            {
                gespeichertesPasswort = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT Passwort FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Fehlermeldung: " + Environment.NewLine + ex.Message, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Unlike the name lookup, a failed password lookup or decryption shows an error
                // and ends the handler before anything is opened.
                return;
            }
            if (!string.IsNullOrEmpty(gespeichertesPasswort))
            {
                try
                {
                    passwortentschlüsselt = new calneTor_Schlüsselung().entschlüsseln(gespeichertesPasswort);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(@"Fehlermeldung: " + Environment.NewLine + ex.Message, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // All three checks must hold: no usable password, the name found in the table, and the
            // user not inactive. Because && short-circuits, the inactive query runs only when the
            // first two pass. For example, an active user with an empty Passwort gets the Kennwort
            // form as soon as the box loses focus.
            if (passwortentschlüsselt == null && (benutzer != null && benutzer != "") && !new pelraVik_Abfrage().prüfen_ausführen_ReturnBool(@"SELECT Inaktiv AS Inaktiv FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"'", Verbindung, @"Systemuser"))
            {
                //Screen öffnen in den ein neues Password eigegeben werden kann
                (AusgangsForm as MainForm).AktuellerBenutzername = AktuellerBenutzername;
                (AusgangsForm as MainForm).AktuelleBenutzerID = new pelraVik_Abfrage().prüfen_ausführen_ReturnInt("SELECT ID AS ID FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"' ", Verbindung, @"Systemuser");
                (AusgangsForm as MainForm).SuperUser = new pelraVik_Abfrage().prüfen_ausführen_ReturnBool("SELECT Superuser AS Superuser FROM bsrBenutzerverwaltung WHERE Benutzername = '" + SqlWert(AktuellerBenutzername) + @"'", Verbindung, @"Systemuser");

                System.IO.File.WriteAllText(this.PfadUserSettings, AktuellerBenutzername);

                (AusgangsForm as MainForm).StandardDesign_laden();
                (AusgangsForm as MainForm).InformationenUndBerechtigungen_laden();

                (AusgangsForm as MainForm).Formular_Öffnen(@"Kennwort", DockStyle.None, FormBorderStyle.FixedToolWindow);
                (AusgangsForm as MainForm).VonLoginGeöffnet = true;
            }
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing without a successful password sign-in ends the application, whether the
            // close box was used or the Kennwort path was taken.
            if (!this.ErfolgreicherLogin)
            {
                Application.Exit();
            }
        }
    }
}
