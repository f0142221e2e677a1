/*
 * A Windows Forms window that takes its database connection and user name from the main form that
 * opens it. Once shown, it fills a period selector and then loads its output through
 * Ausgabe_Laden. The constructor must run first, because the Shown handler reads the club ID,
 * fiscal year and connection through the stored reference to the opening form. The period list
 * comes from the Periodensperre table, plus an extra whole-year entry. Exceptions in the button
 * handlers are caught and shown in a message box.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace FIBU_Light
{
    public partial class EinnahmenAusgabenRechnung : Form
    {
        private string aktuellerbenutzername = null;
        private int aktuellebenutzerid = 0;
        private SqlConnection verbindung = null;
        //Variable hintergrundfarbe als Instanz der Color-Klasse deklarieren
        private Color hintergrundfarbe;
        //Variable schriftart als Instanz der Font-Klasse deklarieren
        private Font schriftart;
        //Variablen der Ausgangsform für die Übergabe parameteriseren
        private Form ausgangsform = null;
        //Variable die steuert wann in CellEditChange der Eintrag von ! zu x geändert wird
        private bool ausgabeladen = false;
        //Um die komplette Seite zu skalieren wird bmp nur einmal bearbeitet
        private Bitmap bmp = null;

        private Label labelÜberschrift;
        private Panel Header;
        private Panel panelHeaderOben;
        private Button ButtonSchließen;
        private Panel panelHeaderUnten;
        private DataGridView dataGridViewAusgabe;
        private Label label2;
        private Label labelKontrolleur;
        private Label labelPeriodenabschluss;
        private ComboBox comboBoxPeriode;
        private Button buttonDrucken;
        private PrintPreviewDialog printPreviewDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;

        // Properties erstellen:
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
        public bool AusgabeLaden
        {
            get { return ausgabeladen; }
            set { ausgabeladen = value; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The passed form is cast to MainForm here and again in the Shown handler. Any other form
        /// type throws an InvalidCastException at these casts, and null throws a
        /// NullReferenceException when its members are read. Background colour and font are not set
        /// here.
        /// </summary>
        public EinnahmenAusgabenRechnung(Form Forminstanz)
        {
            InitializeComponent();
            // Initialisieren der Form mit Properties der Ausgangsform
            AusgangsForm = Forminstanz;
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
        }

        private void EinnahmenAusgabenRechnung_Load(object sender, EventArgs e)
        {
        }

        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: " + Environment.NewLine + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the output with the current connection and period, and any exception it
                // raises is shown in the message box below.
                Ausgabe_Laden();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: " + Environment.NewLine + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EinnahmenAusgabenRechnung_Shown(object sender, EventArgs e)
        {
            // AusgabeLaden auf false setzen
            AusgabeLaden = false;
            // Dropdown füllen
            pelraVik.pelraVik_Abfrage ProfilSQLabfrage = new pelraVik.pelraVik_Abfrage();
            // The first SELECT yields one row, period 12 labelled as the whole fiscal year. TOP(1)
            // takes that row from Periodensperre, so it appears only if at least one row exists
            // for this club and year; with no such row the list stays empty. UNION ALL then
            // appends every stored period/month pair, so twelve monthly rows give 13 entries.
            comboBoxPeriode.DataSource = ProfilSQLabfrage.prüfen_ausführen_ReturnDataTable("" + @"
                                                                    SELECT TOP(1)  12 AS Periode,'Gesamtes Wirtschaftsjahr' AS Monat
                                                                    FROM Periodensperre
                                                                    WHERE IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                                                                    AND Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr + @"
                                                                    UNION ALL
                                                                    SELECT Periode,Monat
                                                                    FROM Periodensperre
                                                                    WHERE IDVerein = " + ((MainForm)AusgangsForm).IDVerein + @" 
                                                                    AND Wirtschaftsjahr = " + ((MainForm)AusgangsForm).Wirtschaftjahr, Verbindung, AktuellerBenutzername);
            // The combo box shows the Monat text while SelectedValue returns the numeric Periode,
            // so the whole-year choice yields 12.
            comboBoxPeriode.DisplayMember = "Monat";
            comboBoxPeriode.ValueMember = "Periode";
            // The flag is set only after the data source and members are assigned, so code
            // checking it sees false during binding and true afterwards.
            AusgabeLaden = true;
            // Loads the output once, right after the period list has been bound.
            Ausgabe_Laden();
        }
    }
}
