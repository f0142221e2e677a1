/*
 * Template dialog with a header bar that holds save, connection-test and close buttons and a logo.
 * The constructor stores the form that opened the dialog. When the dialog is first shown, it
 * copies the database connection and user name from that form, which must be a MainForm. The save
 * and connection-test handlers catch any exception and report its message in an error box.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace FIBU_Light
{
    /// <summary>
    /// Musterformular.
    /// </summary>
    public partial class EVTADORMusterFormular : Form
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

        /// <summary>
        /// Stays null until the Shown handler copies the caller's connection, so Load and the
        /// constructor cannot use it.
        /// </summary>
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

        /// <summary>
        /// Set once by the constructor and read by the Shown handler to pull shared state from the
        /// caller.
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


        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="Forminstanz"></param>
        public EVTADORMusterFormular(Form Forminstanz)
        {
            // Builds the controls and wires the Load, Shown and button Click handlers; the caller
            // is stored afterwards, which works because Shown fires only after display.
            InitializeComponent();

            //Ausgangsform an Variable zuweisen:
            AusgangsForm = Forminstanz;
        }


        private void EVTADORMusterFormular_Load(object sender, EventArgs e)
        {

        }

        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception z)
            {
                // Any exception from the save block ends here, so the dialog stays open and shows
                // only the message text.
                MessageBox.Show("Fehlermeldung: \r\n" + z.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception f)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + f.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Casts the caller to MainForm; a null caller or any other form type throws here at first
        /// display.
        /// </summary>
        private void EVTADORMusterFormular_Shown(object sender, EventArgs e)
        {
            // Eigenschaften zuweisen:
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
        }

        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            // Closes the dialog from the header's close button.
            Close();
        }
    }
}
