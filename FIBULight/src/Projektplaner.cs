/*
 * Holds the project planner window, which lists WinLine migration steps in a tree, and the state
 * it borrows from the window that opened it. The constructor builds the controls and stores the
 * opening form. Projektplaner_Shown then copies the database connection and user name from that
 * form into this one's properties. The speichern and Verbindung testen handlers show any exception
 * message in an error box. The beenden button closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace FIBU_Light
{
    public partial class Projektplaner : Form
    {



        string aktuellerbenutzername;
        int aktuellebenutzerid;
        /// <summary>
        /// Stays null until Projektplaner_Shown copies it from the opening form.
        /// </summary>
        SqlConnection verbindung;

        Color hintergrundfarbe;
        Font schriftart;
        /// <summary>
        /// Set by the constructor and read by Projektplaner_Shown, which casts it to MainForm.
        /// </summary>
        Form ausgangsform;





        #region Eigenschaften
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

        #endregion

        public Projektplaner(Form Forminstanz)
        {
            InitializeComponent();
            // Stored here so that Projektplaner_Shown can read from it later.
            AusgangsForm = Forminstanz;

        }



        private void Projektplaner_Load(object sender, EventArgs e)
        {

        }

   
        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                                    }
            catch (Exception err2)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + err2.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }




        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {

            try
            {

            }
            catch (Exception err2)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + err2.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }










        private void Projektplaner_Shown(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the opening form is not a MainForm. Because
            // these values are read when the window is shown rather than in the constructor, they
            // reflect the opening form's state at that moment.
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
        }




        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void treeViewProjektgliederung_AfterSelect(object sender, TreeViewEventArgs e) { }









    }
}
