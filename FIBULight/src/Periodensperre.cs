/*
 * Shows and edits the month-by-month lock state of one association's fiscal year. The form
 * receives its owning window when it is constructed. Once shown, it takes the connection, user and
 * association context from that window. It then asks the database whether the current user counts
 * as a user or a controller of that association, and loads the period rows into the grid. Those
 * two flags decide which check box column can be edited, and each click on an editable box writes
 * the new value straight to its Periodensperre row by ID, with no separate save step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;
using pelraVik;

namespace FIBU_Light
{ 
    public partial class Periodensperre : Form
    {
        /// <summary>
        /// Query context for the period table; Periodensperre_Shown overwrites the connection, user
        /// name, user ID, association and year from the owning form, so values set through the
        /// properties beforehand do not survive showing the form.
        /// </summary>
        private string aktuellerbenutzername;
        private int aktuellebenutzerid;
        private SqlConnection verbindung;
        private Color hintergrundfarbe;
        private Font schriftart;
        private Form ausgangsform;
        private SqlConnection mandantenverbindung;
        private int mandantenmesoyear;
        private int wirtschaftsjahr;
        private int idverein;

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
        public SqlConnection MandantenVerbindung
        {
            get { return mandantenverbindung; }
            set { mandantenverbindung = value; }
        }
        public int MandantenMesoyear
        {
            get { return mandantenmesoyear; }
            set { mandantenmesoyear = value; }
        }
        public int Wirtschaftsjahr
        {
            get { return wirtschaftsjahr; }
            set { wirtschaftsjahr = value; }
        }
        public int IDVerein
        {
            get { return idverein; }
            set { idverein = value; }
        }

        /// <summary>
        /// Only stores the owner, and all loading waits for Shown. The owner must be a MainForm
        /// because Periodensperre_Shown casts it; another form type raises InvalidCastException
        /// there, outside any try block.
        /// </summary>
        public Periodensperre(Form Forminstanz)
        {
            InitializeComponent();

            this.AusgangsForm = Forminstanz;
        }

        private void Periodensperre_Load(object sender, EventArgs e)
        {
        }

        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception Fehlermeldung)
            {
                MessageBox.Show("FehlerMeldung: " + "\r\n" + Fehlermeldung.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception Fehlermeldung)
            {
                MessageBox.Show("FehlerMeldung: " + "\r\n" + Fehlermeldung.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs in a fixed order: context first, because both queries build their filters from it,
        /// then permissions, then data binding. The column settings below need the columns that
        /// binding generates from the DataTable.
        /// </summary>
        private void Periodensperre_Shown(object sender, EventArgs e)
        {
            // Füllen Variablen aus Ausgangsform
            this.Verbindung = ((MainForm)this.AusgangsForm).Verbindung;
            this.AktuellerBenutzername = ((MainForm)this.AusgangsForm).AktuellerBenutzername;
            this.AktuelleBenutzerID = ((MainForm)this.AusgangsForm).AktuelleBenutzerID;
            this.IDVerein = ((MainForm)this.AusgangsForm).IDVerein;
            this.Wirtschaftsjahr = ((MainForm)this.AusgangsForm).Wirtschaftjahr;

            // Berechtigung als Benutzer oder Kontrolleur bestimmen
            DataTable PrüfungBerechtigung = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
									   SELECT (CASE 
                                   WHEN (VSB.ID IS NOT NULL OR BN.ID IS NOT NULL)  THEN 1
                                   WHEN (VSB.ID IS  NULL OR BN.ID IS  NULL) THEN 0
                                   ELSE 0 END) AS Benutzer,
                                    (CASE 
                                   WHEN (VSK.ID IS NOT NULL OR KT.ID IS NOT NULL)  THEN 1
                                   WHEN (VSK.ID IS  NULL OR KT.ID IS  NULL) THEN 0
                                   ELSE 0 END) AS Kontrolleur
                                   FROM bsrBenutzerverwaltung AS BV
                                   LEFT JOIN Vereinsstamm VSB ON BV.ID = VSB.IDBenutzer AND VSB.Wirtschaftsjahr = " + this.Wirtschaftsjahr + " AND VSB.ID = " + this.IDVerein + @"
                                   LEFT JOIN Vereinsstamm VSK ON BV.ID = VSK.IDKontrolleur AND VSK.Wirtschaftsjahr = " + this.Wirtschaftsjahr + " AND VSK.ID = " + this.IDVerein + @"
								   LEFT JOIN Benutzer BN ON BN.IDVerein = " + this.IDVerein + " AND BN.Wirtschaftsjahr =" + this.Wirtschaftsjahr + @" AND BN.IDBenutzer = BV.ID
								   LEFT JOIN Kontrolleure KT ON KT.IDVerein = " + this.IDVerein + " AND KT.Wirtschaftsjahr = " + this.Wirtschaftsjahr + @" AND KT.IDBenutzer = BV.ID
                                   WHERE BV.ID = " + this.AktuelleBenutzerID + @"
                                    ", Verbindung, "Systemuser");

            // Datatable Periodensperre füllen
            DataTable Periodentabelle = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                                    SELECT Monat, (CASE WHEN Abgeschlossen IS NULL THEN CAST(0 AS bit) ELSE  CAST(Abgeschlossen AS bit) END) AS Abgeschlossen,
                                                                    Periode, ID,(CASE WHEN Freigabe IS NULL THEN  CAST(0 AS bit) ELSE  CAST(Freigabe AS bit) END) AS Freigabe
                                                                    FROM Periodensperre
                                                                    WHERE IDVerein = N'" + this.IDVerein + "' AND Wirtschaftsjahr = " + this.Wirtschaftsjahr + " ORDER BY Periode", Verbindung, this.AktuellerBenutzername);

            // Datagridview Füllen
            dataGridViewKOREPeriodensperre.DataSource = Periodentabelle;
            // These names must match the aliases of the period query, and the indexer yields null
            // for an unknown name, so renaming an alias fails here. ID is hidden but must stay in
            // the grid, because the click handler reads it to find the row to update. The query
            // casts Abgeschlossen and Freigabe to bit with NULL as 0, so they arrive as bool and
            // appear as check box columns.
            dataGridViewKOREPeriodensperre.Columns["Monat"].ReadOnly = true;
            dataGridViewKOREPeriodensperre.Columns["Periode"].Visible = false;
            dataGridViewKOREPeriodensperre.Columns["ID"].Visible = false;


            // Berechtigungen zuordnen
            if (Convert.ToBoolean(PrüfungBerechtigung.Rows[0]["Benutzer"]))
            {
                // The Benutzer flag is 1 when the current user is either the association's user in
                // Vereinsstamm or has a Benutzer row for the same association and year, and 0 only
                // when both joins find nothing. For example, a user listed only in Benutzer still
                // gets an editable Abgeschlossen column. Only the first result row is read; if the
                // user ID has no row in bsrBenutzerverwaltung the table is empty and Rows[0]
                // throws, uncaught here.
                dataGridViewKOREPeriodensperre.Columns["Abgeschlossen"].ReadOnly = false;
            }
            else
            {
                dataGridViewKOREPeriodensperre.Columns["Abgeschlossen"].ReadOnly = true;
            }

            // Freigabe follows the same rule, using Vereinsstamm.IDKontrolleur or a Kontrolleure
            // row, so closing a period and releasing it can belong to different people, and a user
            // in both roles may edit both columns.
            if (Convert.ToBoolean(PrüfungBerechtigung.Rows[0]["Kontrolleur"]))
            {
                dataGridViewKOREPeriodensperre.Columns["Freigabe"].ReadOnly = false;
            }
            else
            {
                dataGridViewKOREPeriodensperre.Columns["Freigabe"].ReadOnly = true;
            }




            // Farben für Datagrid setzen
            dataGridViewKOREPeriodensperre.Columns["Monat"].DefaultCellStyle.BackColor = Color.FromArgb(169, 208, 142);
            // These backgrounds apply to every row whatever the edit rights are, so the colour
            // alone does not show which column is locked.
            dataGridViewKOREPeriodensperre.Columns["Abgeschlossen"].DefaultCellStyle.BackColor = Color.FromArgb(198, 224, 180);
            dataGridViewKOREPeriodensperre.Columns["Freigabe"].DefaultCellStyle.BackColor = Color.FromArgb(226, 239, 218);
        }

        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            // Closing loses no edits, since every change was already written to the database on
            // its click.
            this.Close();
        }

        private void dataGridViewKOREPeriodensperre_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridViewKOREPeriodensperre_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // CellContentClick comes only for a click on the box itself (or the space key),
                // and header cells with RowIndex -1 are skipped. The ReadOnly check enforces the
                // role-based edit rights set in Periodensperre_Shown, so a click on a locked column
                // never reaches the database.
                if (e.RowIndex >= 0 && !this.dataGridViewKOREPeriodensperre.CurrentCell.ReadOnly)
                {
                    // The box has already toggled when this event comes, so the value to store is
                    // what the cell shows now, its edited value and not yet its committed Value: a
                    // checked cell writes 1 and an unchecked cell writes 0. The load query maps
                    // NULL to 0, so the cell always holds a bit.
                    Boolean Angehakt = false;

                    if (Convert.ToBoolean(dataGridViewKOREPeriodensperre.CurrentCell.EditedFormattedValue))
                    {
                        Angehakt = true;
                    }
                    if (!Convert.ToBoolean(dataGridViewKOREPeriodensperre.CurrentCell.EditedFormattedValue))
                    {
                        Angehakt = false;
                    }

                    // Only the clicked column's field is written, and the row is found through the
                    // hidden ID cell rather than its position. For example, clicking an unchecked
                    // Freigabe box in the row whose ID is 42 sets Angehakt to true and runs UPDATE
                    // Periodensperre SET Freigabe = 1 WHERE ID = 42.
                    if (dataGridViewKOREPeriodensperre.CurrentCell.OwningColumn.Name == "Freigabe")
                    {
                        new pelraVik_Abfrage().prüfen_ausführen(@"
                                    UPDATE Periodensperre
                                    SET Freigabe = " + Convert.ToInt32(Angehakt) + @"
                                    WHERE ID = " + (Convert.ToInt32(dataGridViewKOREPeriodensperre.Rows[e.RowIndex].Cells["ID"].Value)), Verbindung, this.AktuellerBenutzername);
                    }

                    // Abgeschlossen is stored the same way; no other column reaches this point
                    // editable, since Monat is read-only and Periode and ID are hidden.
                    if (dataGridViewKOREPeriodensperre.CurrentCell.OwningColumn.Name == "Abgeschlossen")
                    {
                        new pelraVik_Abfrage().prüfen_ausführen(@"
                                    UPDATE Periodensperre
                                    SET Abgeschlossen = " + Convert.ToInt32(Angehakt) + @"
                                    WHERE ID = " + (Convert.ToInt32(dataGridViewKOREPeriodensperre.Rows[e.RowIndex].Cells["ID"].Value)), Verbindung, this.AktuellerBenutzername);
                    }
                }




            }
            catch (Exception Fehlermeldung)
            {
                // Errors from reading the cells or from the update are reported here and not
                // rethrown, so the form stays open.
                MessageBox.Show("Fehlermeldung: " + "\r\n" + Fehlermeldung.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
