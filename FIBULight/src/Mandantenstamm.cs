/*
 * Maintains the client master records in table bsrMandantenstamm: lists them, loads one into the
 * edit fields when clicked, and adds, saves, deletes or recolours entries. On Load the form takes
 * its SQL connection and user name from the opening MainForm, and every later bsrMandantenstamm
 * query goes through that shared connection. Saving first opens a second connection built from the
 * entered server, database, user and password, and checks the client number against T001 for the
 * computed mesoyear before it inserts or updates. Delete and save locate rows by Mandantennummer
 * plus mesoyear, but the colour reset locates them by MandantenID. Most handlers catch every
 * exception and show its message in a stop-icon box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using pelraVik;
using System.Data;


namespace FIBU_Light
{
    public partial class Mandantenstamm : Form
    {
        /// <summary>
        /// Passed to each query helper call along with the connection; copied from MainForm in
        /// Load.
        /// </summary>
        string aktuellerbenutzername;
        public string AktuellerBenutzername { get { return this.aktuellerbenutzername; } set { this.aktuellerbenutzername = value; } }
        /// <summary>
        /// Row ID of the client last loaded by a list click; 0 after add, discard, delete or save.
        /// Only the colour reset uses it in SQL.
        /// </summary>
        int mandantenid;
        public int MandantenID { get { return this.mandantenid; } set { this.mandantenid = value; } }
        int aktuellebenutzerid;
        public int AktuelleBenutzerID { get { return this.aktuellebenutzerid; } set { this.aktuellebenutzerid = value; } }

        /// <summary>
        /// Borrowed from MainForm in Load and used for every bsrMandantenstamm statement; this form
        /// never opens or disposes it.
        /// </summary>
        System.Data.SqlClient.SqlConnection verbindung;
        public System.Data.SqlClient.SqlConnection Verbindung
        { get { return this.verbindung; } set { this.verbindung = value; } }


        System.Drawing.Color hintergrundfarbe;
        public System.Drawing.Color Hintergrundfarbe
        { get { return this.hintergrundfarbe; } set { this.hintergrundfarbe = value; } }
        System.Drawing.Font schriftart;
        public System.Drawing.Font Schriftart
        { get { return this.schriftart; } set { this.schriftart = value; } }

        /// <summary>
        /// Must be a MainForm, because Load casts it without a check.
        /// </summary>
        System.Windows.Forms.Form ausgangsform;
        public System.Windows.Forms.Form AusgangsForm
        { get { return this.ausgangsform; } set { this.ausgangsform = value; } }


        /// <summary>
        /// The opener is stored before Load runs, because Load reads the connection and user name
        /// from it.
        /// </summary>
        public Mandantenstamm(Form Forminstanz)
        {
            InitializeComponent();
            this.AusgangsForm = Forminstanz; 
        }

        private void Mandantenstamm_Load(object sender, EventArgs e)
        {

            // Load has no try/catch, so a non-MainForm opener throws an InvalidCastException here.
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;

            ((MainForm)AusgangsForm).AktivesForm = this;

            // Runs only after Verbindung and AktuellerBenutzername are set, because the query
            // needs both.
            MandantenAuswahlRefresh();
        }


        /// <summary>
        /// Rebuilds the list from scratch and can be called repeatedly, after a save or a delete.
        /// </summary>
        public void MandantenAuswahlRefresh()
        {
            try
            {
                // Clearing items and groups stops repeated refreshes from duplicating entries; it
                // also removes the sample group and item set up at design time.
                ListViewMandantenauswahl.Items.Clear();
                ListViewMandantenauswahl.Groups.Clear();

                // All items go into this single group. If the table is empty, only the group
                // exists and the list shows no items.
                System.Windows.Forms.ListViewGroup Listgruppe = new ListViewGroup();
                Listgruppe.Header = "Bitte wählen Sie einen Mandanten aus:";
                Listgruppe.Name = "ListViewMandantenauswahl";
                ListViewMandantenauswahl.Groups.Add(Listgruppe);



                // Reads every row. The columns used below must exist, or the indexer throws and
                // the catch shows the message.
                System.Data.DataTable dtMandanten = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(

                                       "SELECT * FROM bsrMandantenstamm",
                                       Verbindung,
                                           AktuellerBenutzername);

                foreach (DataRow Zeile in dtMandanten.Rows)
                {

                    System.Windows.Forms.ListViewItem Auswahl = new ListViewItem();
                    Auswahl.ImageIndex = 0;
                    // Name and Text carry the same label, e.g. number 1000, name "Muster", year
                    // 2024 gives "1000 - Muster - 2024".
                    Auswahl.Name = Zeile["Mandantennummer"].ToString()+" - "+Zeile["Mandantenbezeichnung"].ToString()+" - "+Zeile["Wirtschaftsjahr"].ToString();
                    Auswahl.Text = Zeile["Mandantennummer"].ToString() + " - " + Zeile["Mandantenbezeichnung"].ToString() + " - " + Zeile["Wirtschaftsjahr"].ToString();
                    // The row ID is kept as a string; the click handler converts it back with
                    // Convert.ToInt32.
                    Auswahl.Tag = Zeile["ID"].ToString();
                    Auswahl.Group = Listgruppe;

                    ListViewMandantenauswahl.Items.Add(Auswahl);
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported; the list stays as far as it got before the exception.
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        /// <summary>
        /// Fills the edit fields from the database row, not from the list text.
        /// </summary>
        private void ListViewMandantenauswahl_Click(object sender, EventArgs e)
        {
            try
            {

                // With no selected item, SelectedItems[0] throws ArgumentOutOfRangeException,
                // which the catch reports.
                MandantenID = Convert.ToInt32(ListViewMandantenauswahl.Items[ListViewMandantenauswahl.SelectedItems[0].Index].Tag);

                // The ID comes from the item Tag, so it is numeric; Rows[0] below throws if no row
                // has that ID.
                System.Data.DataTable dtMandanten = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(

                          "SELECT * FROM bsrMandantenstamm"+" WHERE ID = " + MandantenID,
                                    Verbindung,
                                        AktuellerBenutzername);


                TextBoxMandantennummer.Text = dtMandanten.Rows[0]["Mandantennummer"].ToString();
                comboBoxPeriode.Text = dtMandanten.Rows[0]["Periode"].ToString();
                comboBoxWirtschaftsjahr.Text = dtMandanten.Rows[0]["Wirtschaftsjahr"].ToString();

                TextBoxServerbezeichnung.Text = dtMandanten.Rows[0]["Servername"].ToString();
                TextboxDatenbankbezeichnung.Text = dtMandanten.Rows[0]["Datenbankname"].ToString();
                TextBoxBenutzername.Text = dtMandanten.Rows[0]["Benutzer"].ToString();
                // The stored Kennwort goes through entschlüsseln for display, and save stores the
                // box text through verschlüsseln, so re-saving an unchanged record only keeps the
                // value if the two round-trip.
                TextBoxPasswort.Text = new calneTor.calneTor_Schlüsselung().entschlüsseln(dtMandanten.Rows[0]["Kennwort"].ToString());
                MandantenID = Convert.ToInt32(dtMandanten.Rows[0]["ID"]);
                // Mandantenfarbe holds the value written by Color.ToArgb(), so FromArgb(int)
                // restores the colour including alpha. A NULL column makes Convert.ToInt32 throw.
                this.buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb( Convert.ToInt32(dtMandanten.Rows[0]["Mandantenfarbe"])); 
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }


        }

        /// <summary>
        /// Resets the form for a new entry without touching the database; the actual insert happens
        /// in the save handler.
        /// </summary>
        private void buttonMandantHinzufügen_Click(object sender, EventArgs e)
        {
            try
            {
                TextBoxMandantennummer.Text = null;
                TextBoxServerbezeichnung.Text = null;
                TextboxDatenbankbezeichnung.Text = null;
                TextBoxBenutzername.Text = null;
                TextBoxPasswort.Text = null;
                // The current year is written as text; the combo box accepts any text, even a year
                // outside its 2015–2050 list.
                comboBoxWirtschaftsjahr.Text = Convert.ToString(DateTime.Now.Year);
                comboBoxPeriode.Text = "1";
                // With ID 0, a later colour reset updates rows WHERE ID = 0 instead of the last
                // loaded client.
                MandantenID = 0;
                this.buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                TextBoxMandantennummer.Select();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        private void buttonMandantLöschen_Click(object sender, EventArgs e)
        {
            try
            {
                //Erst Meldung von der Löschung!
                System.Windows.Forms.DialogResult Meldung;
                // Only the Yes answer leads to deletion; No skips everything below.
                Meldung = MessageBox.Show("Der Mandant: "+ TextBoxMandantennummer.Text + " wird nun unwiderruflich gelöscht!\r\n\r\nMöchten Sie diesen Mandant wirklich löschen? ", "Mandant löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (Meldung == System.Windows.Forms.DialogResult.Yes)
                {

                    // mesoyear = (year − 1900) × 12 + (period − 1). Example: 2024, period 3 gives
                    // 124 × 12 + 2 = 1490; period 1 gives 1488, which the first branch also
                    // yields.
                    int pMesoyear;
                    if (Convert.ToInt32(comboBoxPeriode.Text)==1) {
                        pMesoyear = (Convert.ToInt32(comboBoxWirtschaftsjahr.Text) - 1900) * 12 ;
                    }
                    else
                    {
                        pMesoyear = (Convert.ToInt32(comboBoxWirtschaftsjahr.Text) - 1900) * 12 + (Convert.ToInt32(comboBoxPeriode.Text)-1);
                    }
                    // Mandantendatensatz löschen
                    new pelraVik_Abfrage().prüfen_ausführen("DELETE bsrMandantenstamm"+" WHERE Mandantennummer = '" + SqlText(TextBoxMandantennummer.Text) +"' AND mesoyear = " + pMesoyear,
                                       Verbindung,
                                           AktuellerBenutzername);

                    // The DELETE matches on the current box and combo values, so if the year or
                    // period was changed after a click, a different row is targeted than the one
                    // loaded.
                    TextBoxServerbezeichnung.Text = null;
                    TextboxDatenbankbezeichnung.Text = null;
                    TextBoxBenutzername.Text = null;
                    TextBoxPasswort.Text = null;
                    comboBoxWirtschaftsjahr.Text = Convert.ToString(DateTime.Now.Year);
                    comboBoxPeriode.Text = "1";
                    MandantenID = 0;
                    this.buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    // The list is reloaded after the fields are reset, and the number box is
                    // cleared last.
                    MandantenAuswahlRefresh();

                    TextBoxMandantennummer.Text = null;
                    //wenn keine Mandanten vorhanden sind -> app neustarten
                    System.Data.DataTable dtMandanten = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(

                                           "SELECT * FROM bsrMandantenstamm",
                                           Verbindung,
                                               AktuellerBenutzername);
                    // When the last client is gone, the whole application restarts instead of
                    // leaving this form open on an empty list.
                    if (dtMandanten.Rows.Count == 0)
                    {
                        Application.Restart();
                    }


                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Leaves the form by restarting the whole application rather than closing only this form.
        /// </summary>
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Restart();


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }


        }

        /// <summary>
        /// Does the same as the add button: it resets the fields and ID and writes nothing to the
        /// database.
        /// </summary>
        private void buttonÄnderungenVerwerfen_Click(object sender, EventArgs e)
        {
            try
            {
                TextBoxMandantennummer.Text = null;
                TextBoxServerbezeichnung.Text = null;
                TextboxDatenbankbezeichnung.Text = null;
                TextBoxBenutzername.Text = null;
                TextBoxPasswort.Text = null;
                comboBoxWirtschaftsjahr.Text = Convert.ToString(DateTime.Now.Year);
                comboBoxPeriode.Text = "1";
                MandantenID = 0;
                this.buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb(64, 64, 64); 
                TextBoxMandantennummer.Select();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        private void buttonMandantSpeichern_Click(object sender, EventArgs e)
        {

            try
            {
                // Computed below from the period and year combos with the same formula as in
                // delete, so saved rows and deleted rows use the same key.
                int pMesoYear = 0;
                   
                // The connection for the client database is built before the completeness check,
                // so it is requested even when the fields are blank.
                System.Data.SqlClient.SqlConnection pverbindung = new pelraVik_Verbindung().prüfen_erstellen(
                                     TextBoxServerbezeichnung.Text, TextboxDatenbankbezeichnung.Text,  false, TextBoxBenutzername.Text,  TextBoxPasswort.Text);





                // Non-numeric combo text makes Convert.ToInt32 throw a FormatException, which the
                // catch reports.
                if (Convert.ToInt32(comboBoxPeriode.Text) == 1)
                {
                    pMesoYear = (Convert.ToInt32(comboBoxWirtschaftsjahr.Text) - 1900) * 12 ;
                }
                else
                {
                    pMesoYear = (Convert.ToInt32(comboBoxWirtschaftsjahr.Text) - 1900) * 12 + (Convert.ToInt32(comboBoxPeriode.Text)-1);
                }



                // All five text fields must be non-empty; the combos are only checked through the
                // conversions above.
                if (TextBoxMandantennummer.Text == ""|| TextBoxServerbezeichnung.Text == ""|| TextboxDatenbankbezeichnung.Text == ""|| TextBoxBenutzername.Text == ""|| TextBoxPasswort.Text =="")
                {
                    System.Windows.Forms.MessageBox.Show("Die Angabe der Mandantenstammdaten ist unvollständig! Bitte vervollständigen Sie die Daten und speichern den Mandant erneut ab.", "Fehler bei Mandantenspeicherung", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }
                else
                {

                    //prüfen ob tatsächlich ein Mandant in der Datenbank vorhanden ist mit der angegebenen Mandantennummer
                    string pMandant = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(

                                           "SELECT c000 FROM T001 where mesocomp = N'"+SqlText(TextBoxMandantennummer.Text) +"' AND mesoyear = "+ pMesoYear,
                                               pverbindung,
                                                   AktuellerBenutzername);

                    // An empty result means no T001 row matched the number and mesoyear. The c000
                    // value found otherwise is stored as Mandantenbezeichnung.
                    if (pMandant == "")
                    {
                        System.Windows.Forms.MessageBox.Show("ACHTUNG: Der angegebene Mandant wurde in der angegebenen Datenbank nicht gefunden. Bitte prüfen Sie Ihre Eingaben", "Mandant nicht vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    else { 
                        //Mandantendatensatz neu eintragen
                        new pelraVik_Abfrage().prüfen_ausführen("IF NOT EXISTS (SELECT * FROM bsrMandantenstamm WHERE Mandantennummer = N'" + SqlText(TextBoxMandantennummer.Text) + "' AND mesoyear = " + pMesoYear + ") INSERT INTO bsrMandantenstamm (Mandantennummer, Mandantenbezeichnung, Periode, Wirtschaftsjahr, mesoyear, Servername, Datenbankname, Benutzer, Kennwort, Mandantenfarbe) VALUES     ( N'" + SqlText(TextBoxMandantennummer.Text) + "', N'" + SqlText(pMandant) + "', " + comboBoxPeriode.Text + ", " + comboBoxWirtschaftsjahr.Text + ", " + pMesoYear + ", N'" + SqlText(TextBoxServerbezeichnung.Text) + "', N'" + SqlText(TextboxDatenbankbezeichnung.Text) + "',N'" + SqlText(TextBoxBenutzername.Text) + "',N'" + SqlText(new calneTor.calneTor_Schlüsselung().verschlüsseln(TextBoxPasswort.Text)) + "', " + buttonMandantenfarbe.BackColor.ToArgb() + ") ",
                                   Verbindung,
                                       AktuellerBenutzername);

                        //Wenn der Mandant schon eingetroffen ist, dann werden die Daten geupgraded
                        new pelraVik_Abfrage().prüfen_ausführen("IF EXISTS (SELECT * FROM bsrMandantenstamm WHERE Mandantennummer = N'" + SqlText(TextBoxMandantennummer.Text) + "' AND mesoyear = " + pMesoYear + ") UPDATE bsrMandantenstamm SET      Mandantennummer = N'" + SqlText(TextBoxMandantennummer.Text) + "', Mandantenbezeichnung = N'" + SqlText(pMandant) + "', Periode = " + comboBoxPeriode.Text + ", Wirtschaftsjahr = " + comboBoxWirtschaftsjahr.Text + ", mesoyear = " + pMesoYear + ", Servername = N'" + SqlText(TextBoxServerbezeichnung.Text) + "', Datenbankname = N'" + SqlText(TextboxDatenbankbezeichnung.Text) + "', Benutzer = N'" + SqlText(TextBoxBenutzername.Text) + "', Kennwort = N'" + SqlText(new calneTor.calneTor_Schlüsselung().verschlüsseln(TextBoxPasswort.Text)) + "', Mandantenfarbe = " + buttonMandantenfarbe.BackColor.ToArgb() + " WHERE Mandantennummer = N'" + SqlText(TextBoxMandantennummer.Text) + "'  AND mesoyear = " + pMesoYear,
                                   Verbindung,
                                       AktuellerBenutzername);


                        //Mandantenfarbe einmal neuschreiben, da unten wo Nvarchar steht funktioniert es nicht
                        int mandantenfarbe = buttonMandantenfarbe.BackColor.ToArgb();
                        // The INSERT and UPDATE above both key on number plus mesoyear, so a new
                        // record is first inserted and then updated with the same values; this
                        // statement then rewrites the colour on that same row.
                        new pelraVik_Abfrage().prüfen_ausführen(
                                 
                                    "UPDATE bsrMandantenstamm SET Mandantenfarbe = " + mandantenfarbe + " WHERE Mandantennummer = N'" + SqlText(TextBoxMandantennummer.Text) + "' AND mesoyear = " + pMesoYear,
                                                Verbindung,
                                                   AktuellerBenutzername);



                        // After a successful save the form returns to its empty state and the list
                        // is reloaded to show the new or changed entry.
                        TextBoxMandantennummer.Text = null;
                        TextBoxServerbezeichnung.Text = null;
                        TextboxDatenbankbezeichnung.Text = null;
                        TextBoxBenutzername.Text = null;
                        TextBoxPasswort.Text = null;
                        comboBoxWirtschaftsjahr.Text = Convert.ToString(DateTime.Now.Year);
                        comboBoxPeriode.Text = "1";
                        MandantenID = 0;
                        this.buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                        MandantenAuswahlRefresh();


                    }


                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("WarnMeldung: \r\n" + ex.Message, "WarnMeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The colour changes only on OK; it is written to the database by the next save.
        /// </summary>
        private void buttonMandantenfarbe_Click(object sender, EventArgs e)
        {
            if (colorDialogHintergrundfarbe.ShowDialog() == DialogResult.OK)
                this.buttonMandantenfarbe.BackColor = colorDialogHintergrundfarbe.Color;
        }

        /// <summary>
        /// Unlike the colour picker, this writes at once, setting the default dark grey on the row
        /// with the last loaded MandantenID, without a save.
        /// </summary>
        private void buttonFarbenRückgängig_Click(object sender, EventArgs e)
        {
            // 64,64,64 is the same default that the add, discard and save handlers set.
            buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb(64,64,64);
            int mandantenfarbe = buttonMandantenfarbe.BackColor.ToArgb();
            new pelraVik_Abfrage().prüfen_ausführen(

                     "UPDATE bsrMandantenstamm SET Mandantenfarbe = " + mandantenfarbe + " WHERE ID = " + MandantenID,
                                Verbindung,
                                    AktuellerBenutzername);
        }

        // Hochkommas für SQL-Zeichenketten verdoppeln
        private static string SqlText(string wert)
        {
            // Null passes through unchanged; string concatenation turns it into an empty string.
            if (wert == null)
                return null;
            // Doubling each apostrophe keeps it inside the SQL string literal: O'Brien becomes
            // O''Brien.
            return wert.Replace("'", "''");
        }
    }
}
