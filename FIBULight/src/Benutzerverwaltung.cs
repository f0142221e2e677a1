/*
 * Maintains the rows of table bsrBenutzerverwaltung, where each row is either a group (Typ
 * 'Gruppe') or a user (Typ 'Benutzer') that points to its group through ZugehörigeGruppenID. On
 * Load the form copies the connection and the user name from the MainForm that opened it, then
 * builds a tree in which every node keeps its row ID in Name and its type in Tag. Every later
 * handler reads those two values back from the selected, dragged or target node to build its SQL,
 * so the tree is the only link between the screen and the rows. Selecting a user fills the detail
 * fields. Save, password reset, rename and delete act on the selected node's ID. Add, delete and
 * save rebuild the whole tree afterwards, and drag and drop moves users between groups and writes
 * the new ZugehörigeGruppenID at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using pelraVik;
using calneTor;

namespace FIBU_Light
{
    public partial class Benutzerverwaltung : Form
    {
        //Parameter
        private string aktuellerbenutzername;
        private int aktuellebenutzerid;

        /// <summary>
        /// Passed to every query below; it is only filled in Benutzerverwaltung_Load, so no query
        /// may run before the form has loaded.
        /// </summary>
        private System.Data.SqlClient.SqlConnection verbindung;
        private Color hintergrundfarbe;
        private Font schriftart;

        /// <summary>
        /// The opening form; Load and the invitation handler cast it to MainForm, so any other form
        /// type makes those casts throw InvalidCastException.
        /// </summary>
        private Form ausgangsform;

        //Übernahmefelder
        public string AktuellerBenutzername { get => aktuellerbenutzername; set => aktuellerbenutzername = value; }

        public int AktuelleBenutzerID { get => aktuellebenutzerid; set => aktuellebenutzerid = value; }

        public System.Data.SqlClient.SqlConnection Verbindung { get => verbindung; set => verbindung = value; }

        public Color Hintergrundfarbe { get => hintergrundfarbe; set => hintergrundfarbe = value; }
        public Font Schriftart { get => schriftart; set => schriftart = value; }

        public Form AusgangsForm { get => ausgangsform; set => ausgangsform = value; }

        //Konstruktoren
        public Benutzerverwaltung(Form Forminstanz)
        {
            // The designer adds sample nodes to the tree; BenutzerBenutzergruppen_laden clears
            // them when the form loads.
            InitializeComponent();

            AusgangsForm = Forminstanz;

        }

        //Events
        private void Benutzerverwaltung_Load(object sender, EventArgs e)
        {
            // Connection and user name must be copied before BenutzerBenutzergruppen_laden runs,
            // because every query passes both values on.
            Verbindung = ((MainForm)AusgangsForm).Verbindung;
            AktuellerBenutzername = ((MainForm)AusgangsForm).AktuellerBenutzername;
            ((MainForm)AusgangsForm).AktivesForm = this;

            BenutzerBenutzergruppen_laden();
               
           
        }
        /// <summary>
        /// Rebuilds the tree from scratch. All groups are always loaded, but only users whose
        /// Nachname or Vorname contains the search text. An empty search text gives '%%', which
        /// matches every non-null name. Single quotes are doubled so that a name such as O'Brien
        /// stays inside the literal. ORDER BY Typ DESC puts 'Gruppe' ahead of 'Benutzer' ('G' sorts
        /// after 'B'), so every group node already exists when its users are placed beneath it.
        /// </summary>
        public void BenutzerBenutzergruppen_laden()
        {
            try
            {
                //zunächst einmal löschen
                treeViewBenutzerBenutzergruppen.Nodes.Clear();

                //anschließend die Benutzer und die Benutzergruppen laden und je nach Typ anordnen
                DataTable bn_bg = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                            SELECT * 
                                                            FROM bsrBenutzerverwaltung AS BV
                                                            WHERE (Nachname like '%" + textBoxSuchbegriff.Text.Replace("'", "''") + "%' or Vorname  like '%" + textBoxSuchbegriff.Text.Replace("'", "''") + "%') OR Typ = 'Gruppe'" + @"
                                                            ORDER BY BV.Typ DESC
                                                            ", Verbindung,AktuellerBenutzername);

                //Benutzerbenutzergruppen auf die Letztere untersuchen
                foreach (DataRow bn_bg_row in bn_bg.Rows)
                {
                    // Icon indexes refer to imageList_24x24: 0 for a group, 1 for a user and 4 for
                    // any inactive row, which overrides the other two. A row with any other Typ
                    // keeps 0.
                    int imageindex = 0;
                    if(bn_bg_row["Typ"].ToString() == "Gruppe")
                    {
                        imageindex = 0;
                    }
                    if (bn_bg_row["Typ"].ToString() == "Benutzer")
                    {
                        imageindex = 1;
                    }

                    // A NULL in Inaktiv makes Convert.ToBoolean throw, which aborts the whole
                    // rebuild and leaves the tree partly filled before the error message is shown.
                    if (Convert.ToBoolean(bn_bg_row["Inaktiv"]) == true)
                    {
                        imageindex = 4;
                    }

                    //Text bzw. Namensgebung
                    string text = bn_bg_row["Nachname"].ToString();

                    // Label format is "Nachname, Vorname". For example, Nachname "Beispiel" and
                    // Vorname "Erika" give "Beispiel, Erika". Groups have no Vorname, so they show
                    // Nachname alone. The rename handler relies on this ", " separator.
                    if (bn_bg_row["Vorname"].ToString() != "")
                    {
                        text = text + ", " + bn_bg_row["Vorname"].ToString();
                    }

                    //hier wird die Benutzerbenutzergruppe in das Treeview hineingestellt
                    //zuerst einmal eine Node erstellen
                    TreeNode node = new TreeNode();

                    // Name holds the row ID because TreeNodeCollection.Find searches by Name; all
                    // lookups, moves and SQL statements depend on this.
                    node.Name = bn_bg_row["ID"].ToString();
                    node.Text = text;
                    node.Tag = bn_bg_row["Typ"].ToString();
                    node.ToolTipText = bn_bg_row["EMail"].ToString();
                    node.ImageIndex = imageindex;
                    node.SelectedImageIndex = imageindex;                   

                    //Wenn die zugehörige Gruppe im Treeview gefunden wird, dann wird die Node direkt unter der Gruppe abgelegt
                    TreeNode[] gruppennode = treeViewBenutzerBenutzergruppen.Nodes.Find(bn_bg_row["ZugehörigeGruppenID"].ToString(), true);

                    // Find returns an empty array when no node has the ZugehörigeGruppenID, for
                    // example the value 0 used for root entries. Indexing [0] then throws and the
                    // catch puts the node at the root. Selecting the group node here also raises
                    // AfterSelect and with it Benutzer_laden.
                    try
                    {
                        treeViewBenutzerBenutzergruppen.SelectedNode = gruppennode[0];
                        treeViewBenutzerBenutzergruppen.SelectedNode.Nodes.Add(node);
                    }
                    catch
                    {
                        //wenn die Zugehörigkeitsnode nicht gefunden wird, dann muss die Node direkt in die Treeview eingehängt werden
                        treeViewBenutzerBenutzergruppen.Nodes.Add(node);
                    }

                    
                }

                //Jetzt schließlich noch alle Nodes expandieren
                treeViewBenutzerBenutzergruppen.ExpandAll();
            }
            catch(Exception ex)
            {
                // Errors from the query or from a conversion end the rebuild at that point and are
                // only reported to the user.
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the edited label back to Nachname. e.Label is null when the edit is cancelled or
        /// the text is unchanged, and empty labels are ignored. For a user only the part before the
        /// first ", " is stored, so "Muster, Erika" stores "Muster" and Vorname stays as it was; a
        /// label without a comma is stored whole. The row is addressed through SelectedNode, so the
        /// edited node has to be the selected one.
        /// </summary>
        private void treeViewBenutzerBenutzergruppen_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                if (e.Label != null && e.Label != "")
                {
                    new pelraVik_Abfrage().prüfen_ausführen(@"
                                                            Update bsrBenutzerverwaltung
                                                            Set Nachname = '" + (e.Node.Tag.ToString() == "Benutzer" ? e.Label.Split(new[] { ", " }, StringSplitOptions.None)[0] : e.Label).Replace("'", "''") + "'" + @"
                                                            WHERE ID = " + treeViewBenutzerBenutzergruppen.SelectedNode.Name + "", Verbindung,AktuellerBenutzername);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the detail panel for the selected node. A user row is read by its ID. Any other
        /// node type empties the fields and disables the panel and the Save button. With no node
        /// selected, Tag access throws and the error is only reported.
        /// </summary>
        public void Benutzer_laden()
        {
            //dieses Sub füllt die Stammdatenfelder mit den entsprechenden Usernamen
            try
            {
                //zuerst muss sichergestellt sein, dass die Benutzerbenutzergruppe ein User ist und keine Gruppe
                if (treeViewBenutzerBenutzergruppen.SelectedNode.Tag.ToString() == "Benutzer")
                {
                    DataTable bnUser = new pelraVik_Abfrage().prüfen_ausführen_ReturnDataTable(@"
                                                            SELECT      *  
                                                            FROM            bsrBenutzerverwaltung
                                                            WHERE ID = " + treeViewBenutzerBenutzergruppen.SelectedNode.Name + @"
                                                            ", Verbindung, AktuellerBenutzername);

                    // With no matching row, the fields keep the values of the previously shown
                    // user.
                    if(bnUser.Rows.Count > 0)
                    {
                        string kennwort = null;

                        // If entschlüsseln fails, for example on a NULL Passwort after a reset,
                        // kennwort stays null and the password box is shown empty.
                        try
                        {
                            kennwort = new calneTor_Schlüsselung().entschlüsseln(bnUser.Rows[0]["Passwort"].ToString());
                        }
                        catch
                        {
                        }

                        // A NULL in Superuser or Inaktiv throws here; the error is then reported
                        // before any field has changed.
                        checkBoxSuperUser.Checked = Convert.ToBoolean(bnUser.Rows[0]["Superuser"]);
                        checkBoxInaktiv.Checked = Convert.ToBoolean(bnUser.Rows[0]["Inaktiv"]);
                        textBoxWindowsAuthentifizierung.Text = bnUser.Rows[0]["Benutzername"].ToString();
                        textBoxVorname.Text = bnUser.Rows[0]["Vorname"].ToString();
                        textBoxNachname.Text = bnUser.Rows[0]["Nachname"].ToString();
                        textBoxEMail.Text = bnUser.Rows[0]["EMail"].ToString();
                        textBoxKennwort.Text = kennwort;

                        // The panel and Save are only enabled on this path, so saving is only
                        // offered after a user row has been loaded.
                        panelStammdaten.Enabled = true;
                        buttonSpeichern.Enabled = true;
                        
                    }
                }
                else
                {
                    // Groups have no detail data here, so the fields are cleared rather than left
                    // showing the last user.
                    checkBoxSuperUser.Checked = false;
                    checkBoxInaktiv.Checked = false;
                    textBoxWindowsAuthentifizierung.Text = null;
                    textBoxVorname.Text = null;
                    textBoxNachname.Text = null;
                    textBoxEMail.Text = null;
                    textBoxKennwort.Text = null;

                    panelStammdaten.Enabled = false;
                    buttonSpeichern.Enabled = false;
                }
            }
            catch(Exception err)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + err.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also fires when code sets SelectedNode, as during the rebuild and while dragging, so the
        /// detail fields are reloaded on each of those changes.
        /// </summary>
        private void treeViewBenutzerBenutzergruppen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Benutzer_laden();
        }

        /// <summary>
        /// Only the Return key starts a search; every other key just edits the text.
        /// </summary>
        private void textBoxSuchbegriff_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BenutzerBenutzergruppen_laden();
            }
        }

        /// <summary>
        /// Clearing the text and rebuilding loads every user again through the '%%' pattern.
        /// </summary>
        private void buttonSuchtextLöschen_Click(object sender, EventArgs e)
        {
            textBoxSuchbegriff.Text = null;
            BenutzerBenutzergruppen_laden();
        }

        /// <summary>
        /// A left-button drag requests Move and a right-button drag requests Copy; only Move
        /// changes anything in DragDrop.
        /// </summary>
        private void treeViewBenutzerBenutzergruppen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
            else if (e.Button == MouseButtons.Right)
            {
                DoDragDrop(e.Item, DragDropEffects.Copy);
            }
        }

        private void treeViewBenutzerBenutzergruppen_DragEnter(object sender, DragEventArgs e)
        {
            try
            {               
                // Accepts whatever effect the drag source allowed, so Move or Copy reaches
                // DragDrop unchanged.
                e.Effect = e.AllowedEffect;
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void treeViewBenutzerBenutzergruppen_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // e.X and e.Y are screen coordinates and must be converted to tree coordinates
                // before GetNodeAt can use them.
                Point targetPoint = this.treeViewBenutzerBenutzergruppen.PointToClient(new Point(e.X, e.Y));

                // Selecting the node under the cursor marks the drop target; over empty space
                // GetNodeAt returns null and the selection is cleared.
                this.treeViewBenutzerBenutzergruppen.SelectedNode = this.treeViewBenutzerBenutzergruppen.GetNodeAt(targetPoint);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }
        /// <summary>
        /// Drops are ignored when there is no node under the cursor, when the node is dropped on
        /// itself, or when the target lies inside the dragged node's own subtree. Only user nodes
        /// are moved. Dropping a user on a group moves it into that group. Dropping a user on
        /// another user moves it to the root with ZugehörigeGruppenID 0, not into the target's
        /// group. Every other combination changes nothing.
        /// </summary>
        private void treeViewBenutzerBenutzergruppen_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Point targetPoint = this.treeViewBenutzerBenutzergruppen.PointToClient(new Point(e.X, e.Y));
                TreeNode targetNode = this.treeViewBenutzerBenutzergruppen.GetNodeAt(targetPoint);

                TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                

                if (targetNode != null && !draggedNode.Equals(targetNode) && !ContainsNode(draggedNode, targetNode))
                {
                    if (e.Effect == DragDropEffects.Move)
                    {
                        //Wenn es ein Benutzer ist
                        if (draggedNode.Tag.ToString() == "Benutzer" && targetNode.Tag.ToString() == "Gruppe")
                        {                        
                            // The node must leave its old parent before Add, because a TreeNode
                            // that already belongs to a tree cannot be added again elsewhere.
                            draggedNode.Remove();
                            targetNode.Nodes.Add(draggedNode);

                            //nun noch die Zuordnung im SQL-Server updaten
                            new pelraVik_Abfrage().prüfen_ausführen("UPDATE bsrBenutzerverwaltung SET ZugehörigeGruppenID = " + targetNode.Name + " WHERE ID = " + draggedNode.Name, Verbindung, AktuellerBenutzername);

                        }
                        if (draggedNode.Tag.ToString() == "Benutzer" && targetNode.Tag.ToString() == "Benutzer")
                        {
                            draggedNode.Remove();
                            this.treeViewBenutzerBenutzergruppen.Nodes.Add(draggedNode);

                            //nun noch die Zuordnung im SQL-Server updaten
                            new pelraVik_Abfrage().prüfen_ausführen("UPDATE bsrBenutzerverwaltung SET ZugehörigeGruppenID = 0 WHERE ID = " + draggedNode.Name, Verbindung, AktuellerBenutzername);
                        }
                    }
                    else if (e.Effect == DragDropEffects.Copy)
                    {
                        
                    }
                    // Afterwards the dragged node is found again by its ID and selected, which
                    // reloads its details through AfterSelect. It is still in the tree, so Find
                    // returns at least one match.
                    treeViewBenutzerBenutzergruppen.ExpandAll();

                    TreeNode[] node = treeViewBenutzerBenutzergruppen.Nodes.Find(draggedNode.Name, true);

                    treeViewBenutzerBenutzergruppen.SelectedNode = node[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Returns true when node1 is an ancestor of node2, found by walking up node2's parents
        /// until a root is reached. Example: for group G holding user U, ContainsNode(G, U) sees
        /// U.Parent == G and returns true. For a root node2 it returns false at once.
        /// </summary>
        private bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            if (node2.Parent == null) return false;
            if (node2.Parent.Equals(node1)) return true;

            return ContainsNode(node1, node2.Parent);
        }

        private void Benutzerverwaltung_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the selected row only when its node has no children in the tree; otherwise
        /// nothing is deleted and the tree is simply reloaded. The OR clause also removes rows
        /// whose ZugehörigeGruppenID equals the selected ID. Children only reflect the current
        /// search filter, so users of a group that the filter hides are deleted together with the
        /// group.
        /// </summary>
        private void BenutzerBenutzergruppe_löschen(object sender, EventArgs e)
        {
            //hier wird die Benutzergruppe gelöscht und die verbundenen Benutzer mit gelöscht oder auch nur die Benutzer
            try
            {
                if (treeViewBenutzerBenutzergruppen.SelectedNode.Nodes.Count == 0) //Die Löschung der Benutzergruppen lassen wir vorerst nur zu, wenn in ihr keine Benutzer sind
                {
                    new pelraVik_Abfrage().prüfen_ausführen(@"
                                                            DELETE bsrBenutzerverwaltung
                                                            WHERE ID = " + treeViewBenutzerBenutzergruppen.SelectedNode.Name + @"
                                                            OR ZugehörigeGruppenID = " + treeViewBenutzerBenutzergruppen.SelectedNode.Name + "", Verbindung,AktuellerBenutzername);
                }
                BenutzerBenutzergruppen_laden();
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new group always starts at the root (ZugehörigeGruppenID 0), named "Neue
        /// Benutzergruppe", and appears after the rebuild.
        /// </summary>
        private void buttonBenutzergruppeHinzufügen_Click(object sender, EventArgs e)
        {
            try
            {
                int gruppenid = 0;

                //das SQL-Statement
                new pelraVik_Abfrage().prüfen_ausführen("INSERT INTO bsrBenutzerverwaltung ([Benutzername], Vorname, Nachname, EMail, Inaktiv, Superuser, Typ, ZugehörigeGruppenID, Passwort)  VALUES\t\t\t\t\t(null, null, N'Neue Benutzergruppe', null, 0, 0, N'Gruppe'," + gruppenid + ", null)",Verbindung,AktuellerBenutzername);
               


                
                BenutzerBenutzergruppen_laden();
                
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new user joins the selected group. When a user or nothing is selected, the exception
        /// from the empty selection is swallowed and gruppenid stays 0, so the user is created at
        /// the root, not in the selected user's group.
        /// </summary>
        private void buttonBenutzerHinzufügen_Click(object sender, EventArgs e)
        {
            //Hier wird ein Benutzer neu angelegt
            try
            {
                int gruppenid = 0;

                try
                {
                    if (treeViewBenutzerBenutzergruppen.SelectedNode.Tag.ToString() == "Gruppe") //dann wurde eine Gruppe markiert
                    {
                        gruppenid = Convert.ToInt32(treeViewBenutzerBenutzergruppen.SelectedNode.Name);
                    }
                }
                catch
                {

                }

                //das SQL-Statement
                new pelraVik_Abfrage().prüfen_ausführen("INSERT INTO bsrBenutzerverwaltung ([Benutzername], Vorname, Nachname, EMail, Inaktiv, Superuser, Typ, ZugehörigeGruppenID, Passwort) VALUES\t\t\t\t\t(null, null, N'Neuer Benutzer', null, 0, 0, N'Benutzer'," + gruppenid + ", null)", Verbindung, AktuellerBenutzername);


                
                BenutzerBenutzergruppen_laden();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the detail fields to the row of the selected node, then rebuilds the tree.
        /// </summary>
        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            //Hier wird der Benutzer bzw. die Benutzerbenutzergruppe gespeichert
            try
            {
                string Kennwort = null;

                // A failure in verschlüsseln is swallowed, leaving Kennwort null.
                try
                {
                    Kennwort = new calneTor_Schlüsselung().verschlüsseln(textBoxKennwort.Text);
                }
                catch
                {

                }

                //dann prüfen
                string kennwortspeichern = "NULL";

                // An empty password box stores SQL NULL. Otherwise the quoted result of
                // verschlüsseln is stored, or an empty string '' when that call failed.
                if(textBoxKennwort.Text == "" || textBoxKennwort.Text == null)
                {
                    kennwortspeichern = "NULL";
                }
                else
                {
                    kennwortspeichern = "'" + (Kennwort ?? "").Replace("'", "''") + "'";
                }

                // The check boxes are written as the strings 'True' or 'False', which SQL Server
                // converts to bit values 1 and 0.
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                            UPDATE bsrBenutzerverwaltung
                                                            SET
                                                            Benutzername = '" + textBoxWindowsAuthentifizierung.Text.Replace("'", "''") + "'," + @"
                                                            Vorname = '" + textBoxVorname.Text.Replace("'", "''") + "'," + @"
                                                            Nachname = '" + textBoxNachname.Text.Replace("'", "''") + "'," + @"
                                                            EMail = '" + textBoxEMail.Text.Replace("'", "''") + "'," + @"
                                                            Inaktiv = '" + checkBoxInaktiv.Checked.ToString() + "'," + @"
                                                            Superuser = '" + checkBoxSuperUser.Checked.ToString() + "'," + @"
                                                            Passwort = " + kennwortspeichern + @"
                                                            WHERE ID = " + treeViewBenutzerBenutzergruppen.SelectedNode.Name + @"
                                                            ", Verbindung, AktuellerBenutzername);

                BenutzerBenutzergruppen_laden();
                
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fehlermeldung: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing runs Benutzerverwaltung_FormClosed, which does nothing further.
        /// </summary>
        private void buttonSchließen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonZurücksetzen_Click(object sender, EventArgs e)
        {
            // Sets Passwort to NULL only for the selected row, and does so at once, without Save.
            // This handler has no try/catch, so a failing query or an empty selection raises the
            // exception out of the click handler.
            new pelraVik_Abfrage().prüfen_ausführen("UPDATE bsrBenutzerverwaltung SET Passwort = NULL WHERE ID = " + treeViewBenutzerBenutzergruppen.SelectedNode.Name, Verbindung, AktuellerBenutzername);

            // Only the password box is cleared; the other fields keep any unsaved edits.
            textBoxKennwort.Text = null;

            MessageBox.Show("Das Kennwort wurde zurückgesetzt. Beim nächsten Start wird der entsprechende Benutzer aufgefordert ein neues PW zu vergeben.", "Kennwort zurückgesetzt", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads DownloadUri from the first row of Systeminformationen and, only when the EMail
        /// field is filled, passes a sender, that address, a welcome text containing the user name
        /// and the link, and a heading built from the user name to MainForm.EMail_senden. With an
        /// empty address nothing is sent and no message appears.
        /// </summary>
        private void buttonUserDownloadEinladung_Click(object sender, EventArgs e)
        {
            //zuerst einmal den Download-Link holen
            string downloadUri = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(@"
                                                       SELECT TOP(1) DownloadUri
                                                        FROM Systeminformationen
                                                       ", Verbindung,AktuellerBenutzername);

            //Wir geben der Versandfunktion die E-Mail-Adresse des Userkontos
            if (textBoxEMail.Text != "" && textBoxEMail.Text != null)
            {
                //Die Absenderadresse festlegen
                string absender = "info@beispielsoftware.example";

                if (absender != "")
                {
                    ((MainForm)AusgangsForm).EMail_senden(absender, textBoxEMail.Text, textBoxWindowsAuthentifizierung.Text + ", herzlich Willkommen im Kreise der FIBU Light-Benutzer!\r\n"
                    + "Sie wurden soeben für das Programm FIBU Light freigeschalten und sind nun berechtigt das Programm zu installieren und in der Folge auch selbstverständlich zu benutzen.\r\n"
                    + "\r\n"
                    + "Die Installation dieses Programms ist sehr einfach gehalten, sodass Sie dies unter Beachtung der folgenden Punkte einfach selbst durchführen können.\r\n"
                    + "\r\n"
                    + "1. Download der Software\r\n"
                    + "Bitte klicken Sie auf folgenden Link um den Software-Download durchzuführen.\r\n"
                    + "\r\n"
                    + downloadUri + "\r\n"
                    + "\r\n"
                    + "2. Entpacken der heruntergeladenen ZIP-Datei\r\n"
                    + "\r\n"
                    + "Wenn Sie in Ihrem Browser keine andere Einstellung hinterlegt haben finden Sie nach dem Download nun die Datei FIBU Light.zip in Ihrem Windows-Download-Ordner.\r\n"
                    + "Bei fast allen Webbrowsern wird Ihnen der Download auch im unteren Bereich des Browserfensters angezeigt.\r\n"
                    + "Bitte entpacken Sie diese ZIP-Datei unter einem beliebigen Programm-Pfad auf Ihrem PC.\r\n"
                    + "z.B. C:\\Programme\\FIBU Light oder C:\\Program Files\\FIBU Light\r\n"
                    + "\r\n"
                    + "3. Start des Programmes\r\n"
                    + "Bitte starten Sie im Programmverzeichnis das Programm FIBU Light.exe. \r\n"
                    + "Sie können sich auch eine Verknüpfung dieses Programms zum einfacherem Start auf Ihren Desktop ablegen.\r\n"
                    + "Hierzu klicken Sie bitte mit der rechten Maustaste in Ihrem Explorer auf die Datei FIBU Light.exe. \r\n"
                    + "Im Anschluß wählen Sie einfach den Befehl Senden an --> Desktop (Verknüpfung erstellen).\r\n"
                    + "\r\n"
                    + "Bei jedem Programmstart werden Sie nach Ihrem Benutzernamen und Ihrem Passwort gefragt.\r\n"
                    + "\r\n"
                    + "Ihr Benutzername lautet: " + textBoxWindowsAuthentifizierung.Text + "\r\n"
                    + "\r\n"
                    + "Bei ersten Start der Software werden Sie nach der Eingabe des Benutzernamens aufgefordert erstmalig Ihr Passwort zu vergeben.\r\n"
                    + "Bitte folgen Sie den Aufforderungen im Programm.\r\n"
                    + "Dieses Passwort bleibt für die folgenden Programmstarts gespeichert, kann jedoch auch jederzeit von Ihnen selbst geändert werden!\r\n"
                    + "\r\n"
                    + "Wir wünschen viel Spaß mit Ihrer neuen Software!\r\n"
                    + "\r\n"
                    + "Ihr Beispielsoftware-Team\r\n",
                    "FIBU Light: Benutzerneuanlage " + textBoxWindowsAuthentifizierung.Text);

                    // Shown once EMail_senden returns without an exception; this handler has no
                    // try/catch, so an exception from it ends the handler before this line is
                    // reached.
                    MessageBox.Show("Das Einladungs-E-Mail wurde erfolgreich versendet", "Einladung versendet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
