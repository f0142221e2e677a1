using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FIBU_Light
{
    /// <summary>
    /// Anzeige von Informationen zum Programm.
    /// </summary>
    public partial class Programminformation : Form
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

        Font schriftart;
        /// <summary>
        /// Schriftart, die im Programm verwendet wird:
        /// </summary>
        public Font Schriftart
        {
            get { return schriftart; }
            set { schriftart = value; }
        }

        Form ausgangsform;
        /// <summary>
        /// Form, von der diese Form ausgeführt wurde.
        /// </summary>
        public Form AusgangsForm
        {
            get { return ausgangsform; }
            set { ausgangsform = value; }
        }


        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="Forminstanz"></param>
        public Programminformation(Form Forminstanz)
        {
            // The owner is only stored here. Reading its connection and user waits until the Shown
            // event.
            InitializeComponent();

            //Ausgangsform an Variable zuweisen:
            AusgangsForm = Forminstanz;
        }


        private void Programminformation_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// The owner must be a MainForm, or the cast throws an InvalidCastException. A null owner
        /// throws a NullReferenceException. The values are read only once the window is on screen,
        /// so until then these properties hold their defaults.
        /// </summary>
        private void Programminformation_Shown(object sender, EventArgs e)
        {
            // Eigenschaften zuweisen:
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            // The name is read once when the form is shown. Later changes in the main window do
            // not reach this dialog until it is opened again.
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;


            // Informationen eintragen:
            labelProgrammversion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + " Version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // A null or empty name leaves the label blank rather than showing a placeholder.
            labelAktuellerBenutzer.Text = AktuellerBenutzername;

        }

        /// <summary>
        /// Close ends only this dialog; the owning main window stays open.
        /// </summary>
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
