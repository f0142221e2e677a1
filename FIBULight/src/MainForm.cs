using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;

namespace FIBU_Light
{
    /// <summary>
    /// Hauptfenster: nimmt die eingebetteten Formulare auf, hält Benutzer, Verein und Wirtschaftsjahr.
    /// </summary>
    public partial class MainForm : Form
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

        Color hintergrundfarbe;
        /// <summary>
        /// Hintergrundfarbe, die im Programm verwendet wird:
        /// </summary>
        public Color Hintergrundfarbe
        {
            get { return hintergrundfarbe; }
            set { hintergrundfarbe = value; }
        }

        bool loginöffnen;
        /// <summary>
        /// Beim ersten Anzeigen das Login öffnen.
        /// </summary>
        public bool LoginÖffnen
        {
            get { return loginöffnen; }
            set { loginöffnen = value; }
        }

        bool configöffnen;
        /// <summary>
        /// Beim ersten Anzeigen die Datenbankkonfiguration öffnen.
        /// </summary>
        public bool ConfigÖffnen
        {
            get { return configöffnen; }
            set { configöffnen = value; }
        }

        bool superuser;
        /// <summary>
        /// Der angemeldete Benutzer ist Superuser.
        /// </summary>
        public bool SuperUser
        {
            get { return superuser; }
            set { superuser = value; }
        }

        bool mandantenstammerzeugen;
        /// <summary>
        /// Der Mandantenstamm wurde beim Start erzeugt.
        /// </summary>
        public bool MandantenstammErzeugen
        {
            get { return mandantenstammerzeugen; }
            set { mandantenstammerzeugen = value; }
        }

        Form aktivesform;
        /// <summary>
        /// Formular, das eingebettet im Hauptfenster steht.
        /// </summary>
        public Form AktivesForm
        {
            get { return aktivesform; }
            set { aktivesform = value; }
        }

        int idverein;
        /// <summary>
        /// ID des gewählten Vereins (Vereinsstamm).
        /// </summary>
        public int IDVerein
        {
            get { return idverein; }
            set { idverein = value; }
        }

        int wirtschaftjahr;
        /// <summary>
        /// Wirtschaftsjahr des gewählten Vereins.
        /// </summary>
        public int Wirtschaftjahr
        {
            get { return wirtschaftjahr; }
            set { wirtschaftjahr = value; }
        }

        bool vonlogingeöffnet;
        /// <summary>
        /// Das Kennwort-Formular wurde vom Login geöffnet.
        /// </summary>
        public bool VonLoginGeöffnet
        {
            get { return vonlogingeöffnet; }
            set { vonlogingeöffnet = value; }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (ConfigÖffnen)
            {
                Formular_Öffnen("Datenbankkonfiguration", DockStyle.Fill, FormBorderStyle.None);
            }
            else if (LoginÖffnen)
            {
                Formular_Öffnen("Login", DockStyle.Fill, FormBorderStyle.None);
            }
        }

        /// <summary>
        /// Öffnet das Formular mit dem Klassennamen. Ein Formular mit DockStyle.Fill tritt an die Stelle des aktiven
        /// Formulars im Hauptfenster, alle anderen öffnen als eigene Fenster darüber.
        /// </summary>
        public void Formular_Öffnen(string Formularname, DockStyle Andockart, FormBorderStyle Rahmen)
        {
            try
            {
                Type formulartyp = Type.GetType("FIBU_Light." + Formularname, true);

                // ein schon offenes eigenes Fenster dieses Namens (z. B. Kennwort aus dem Login) kommt nach vorne
                foreach (Form offen in OwnedForms)
                {
                    if (offen.GetType() == formulartyp && Andockart != DockStyle.Fill)
                    {
                        offen.Activate();
                        return;
                    }
                }

                Form formular = (Form)Activator.CreateInstance(formulartyp, this);
                formular.FormBorderStyle = Rahmen;
                formular.Dock = Andockart;

                if (Andockart == DockStyle.Fill)
                {
                    // Das bisherige Formular wird entfernt, ohne sein FormClosed auszulösen.
                    if (AktivesForm != null && !AktivesForm.IsDisposed)
                    {
                        AktivesForm.Dispose();
                    }
                    formular.TopLevel = false;
                    panelInhalt.Controls.Add(formular);
                    AktivesForm = formular;
                }
                else
                {
                    formular.Owner = this;
                    formular.StartPosition = FormStartPosition.CenterScreen;
                }

                formular.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            string formularname = ((ToolStripItem)sender).Tag.ToString();
            bool eingebettet = formularname == "Cockpit" || formularname == "Buchungserfassung" || formularname == "Benutzerverwaltung" || formularname == "Mandantenstamm";

            Formular_Öffnen(formularname, eingebettet ? DockStyle.Fill : DockStyle.None, eingebettet ? FormBorderStyle.None : FormBorderStyle.Sizable);
        }

        /// <summary>
        /// Lädt die Vereine (je Wirtschaftsjahr), mit denen der Benutzer als Benutzer oder Kontrolleur arbeiten darf;
        /// ein Superuser sieht alle.
        /// </summary>
        public void Vereine_Laden()
        {
            try
            {
                SqlCommand abfrage = new SqlCommand(@"
                    SELECT VS.ID, VS.Kurzbezeichnung, VS.Wirtschaftsjahr
                    FROM Vereinsstamm AS VS
                    WHERE (VS.inaktiv IS NULL OR VS.inaktiv = 0)
                    AND (@Superuser = 1 OR VS.IDBenutzer = @IDBenutzer OR VS.IDKontrolleur = @IDBenutzer
                    OR EXISTS (SELECT ID FROM Benutzer AS BN WHERE BN.IDVerein = VS.ID AND BN.Wirtschaftsjahr = VS.Wirtschaftsjahr AND BN.IDBenutzer = @IDBenutzer)
                    OR EXISTS (SELECT ID FROM Kontrolleure AS KT WHERE KT.IDVerein = VS.ID AND KT.Wirtschaftsjahr = VS.Wirtschaftsjahr AND KT.IDBenutzer = @IDBenutzer))
                    ORDER BY VS.Kurzbezeichnung, VS.Wirtschaftsjahr DESC", Verbindung);
                abfrage.Parameters.AddWithValue("@Superuser", SuperUser ? 1 : 0);
                abfrage.Parameters.AddWithValue("@IDBenutzer", AktuelleBenutzerID);

                DataTable vereine = new DataTable();
                new SqlDataAdapter(abfrage).Fill(vereine);
                vereine.Columns.Add("Anzeige", typeof(string), "Kurzbezeichnung + ' - ' + Wirtschaftsjahr");

                comboBoxVerein.DataSource = null;
                comboBoxVerein.DisplayMember = "Anzeige";
                comboBoxVerein.DataSource = vereine;
                Verein_übernehmen();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxVerein_SelectedIndexChanged(object sender, EventArgs e)
        {
            Verein_übernehmen();
        }

        private void Verein_übernehmen()
        {
            DataRowView verein = comboBoxVerein.SelectedItem as DataRowView;
            IDVerein = verein == null ? 0 : Convert.ToInt32(verein["ID"]);
            Wirtschaftjahr = verein == null ? 0 : Convert.ToInt32(verein["Wirtschaftsjahr"]);
        }

        /// <summary>
        /// Die Verwaltungsformulare stehen nur Superusern offen.
        /// </summary>
        public void Berechtigung_prüfen()
        {
            menuStripHauptmenü.Enabled = true;
            toolStripMenuItemBenutzerverwaltung.Enabled = SuperUser;
            toolStripMenuItemMandantenstamm.Enabled = SuperUser;
            toolStripMenuItemDatenbankkonfiguration.Enabled = SuperUser;
        }

        /// <summary>
        /// Übernimmt die Hintergrundfarbe des Benutzers, wo eine hinterlegt ist.
        /// </summary>
        public void StandardDesign_laden()
        {
            try
            {
                SqlCommand abfrage = new SqlCommand("SELECT Hintergrundfarbe FROM bsrBenutzerverwaltung WHERE ID = @ID", Verbindung);
                abfrage.Parameters.AddWithValue("@ID", AktuelleBenutzerID);
                Verbindung.Open();
                object farbe = abfrage.ExecuteScalar();
                if (farbe != null && farbe != DBNull.Value)
                {
                    Hintergrundfarbe = Color.FromArgb(Convert.ToInt32(farbe));
                    BackColor = Hintergrundfarbe;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Verbindung.Close();
            }
        }

        /// <summary>
        /// Zeigt an, wer angemeldet ist.
        /// </summary>
        public void InformationenUndBerechtigungen_laden()
        {
            labelBenutzerinformation.Text = "angemeldet: " + AktuellerBenutzername + (SuperUser ? " (Superuser)" : "");
        }

        /// <summary>
        /// Versendet ein E-Mail über den SMTP-Server aus den Einstellungen.
        /// </summary>
        public void EMail_senden(string Absender, string Empfänger, string Text, string Betreff)
        {
            try
            {
                using (SmtpClient smtp = new SmtpClient(Properties.Settings.Default.SMTPServer, Properties.Settings.Default.SMTPPort))
                {
                    smtp.Send(new MailMessage(Absender, Empfänger, Betreff, Text));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
