namespace FIBU_Light
{
    partial class Benutzerverwaltung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Benutzerverwaltung));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Erika.Beispiel", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Neuer Benutzer", 3, 3);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Controlling", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Neue Benutzergruppe", 2, 2);
            this.imageList_24x24 = new System.Windows.Forms.ImageList(this.components);
            this.treeViewBenutzerBenutzergruppen = new System.Windows.Forms.TreeView();
            this.Hauptcontainer = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.textBoxSuchbegriff = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelStammdaten = new System.Windows.Forms.Panel();
            this.textBoxKennwort = new System.Windows.Forms.TextBox();
            this.checkBoxInaktiv = new System.Windows.Forms.CheckBox();
            this.textBoxEMail = new System.Windows.Forms.TextBox();
            this.checkBoxSuperUser = new System.Windows.Forms.CheckBox();
            this.textBoxNachname = new System.Windows.Forms.TextBox();
            this.textBoxVorname = new System.Windows.Forms.TextBox();
            this.textBoxWindowsAuthentifizierung = new System.Windows.Forms.TextBox();
            this.buttonBenutzerGruppeLöschen = new System.Windows.Forms.Button();
            this.buttonBenutzerHinzufügen = new System.Windows.Forms.Button();
            this.buttonBenutzergruppeHinzufügen = new System.Windows.Forms.Button();
            this.buttonSuchtextLöschen = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonSchließen = new System.Windows.Forms.Button();
            this.buttonSpeichern = new System.Windows.Forms.Button();
            this.buttonUserDownloadEinladung = new System.Windows.Forms.Button();
            this.buttonZurücksetzen = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelBezeichnung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Hauptcontainer)).BeginInit();
            this.Hauptcontainer.Panel1.SuspendLayout();
            this.Hauptcontainer.Panel2.SuspendLayout();
            this.Hauptcontainer.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelStammdaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList_24x24
            // 
            this.imageList_24x24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_24x24.ImageStream")));
            this.imageList_24x24.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_24x24.Images.SetKeyName(0, "system-users-4.png");
            this.imageList_24x24.Images.SetKeyName(1, "kuser.png");
            this.imageList_24x24.Images.SetKeyName(2, "user-group-new-2.png");
            this.imageList_24x24.Images.SetKeyName(3, "user-new-3.png");
            this.imageList_24x24.Images.SetKeyName(4, "user-delete-2.png");
            // 
            // treeViewBenutzerBenutzergruppen
            // 
            this.treeViewBenutzerBenutzergruppen.AllowDrop = true;
            this.treeViewBenutzerBenutzergruppen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewBenutzerBenutzergruppen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeViewBenutzerBenutzergruppen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewBenutzerBenutzergruppen.HideSelection = false;
            this.treeViewBenutzerBenutzergruppen.ImageIndex = 0;
            this.treeViewBenutzerBenutzergruppen.ImageList = this.imageList_24x24;
            this.treeViewBenutzerBenutzergruppen.Indent = 27;
            this.treeViewBenutzerBenutzergruppen.LabelEdit = true;
            this.treeViewBenutzerBenutzergruppen.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(61)))), ((int)(((byte)(132)))));
            this.treeViewBenutzerBenutzergruppen.Location = new System.Drawing.Point(3, 35);
            this.treeViewBenutzerBenutzergruppen.Name = "treeViewBenutzerBenutzergruppen";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Knoten1";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "Erika.Beispiel";
            treeNode2.ImageIndex = 3;
            treeNode2.Name = "Knoten4";
            treeNode2.SelectedImageIndex = 3;
            treeNode2.Text = "Neuer Benutzer";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "Knoten0";
            treeNode3.SelectedImageIndex = 0;
            treeNode3.Text = "Controlling";
            treeNode4.ImageIndex = 2;
            treeNode4.Name = "Knoten3";
            treeNode4.SelectedImageIndex = 2;
            treeNode4.Text = "Neue Benutzergruppe";
            this.treeViewBenutzerBenutzergruppen.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            this.treeViewBenutzerBenutzergruppen.PathSeparator = "-";
            this.treeViewBenutzerBenutzergruppen.SelectedImageIndex = 0;
            this.treeViewBenutzerBenutzergruppen.ShowNodeToolTips = true;
            this.treeViewBenutzerBenutzergruppen.Size = new System.Drawing.Size(645, 520);
            this.treeViewBenutzerBenutzergruppen.TabIndex = 11;
            this.treeViewBenutzerBenutzergruppen.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewBenutzerBenutzergruppen_AfterLabelEdit);
            this.treeViewBenutzerBenutzergruppen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewBenutzerBenutzergruppen_ItemDrag);
            this.treeViewBenutzerBenutzergruppen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewBenutzerBenutzergruppen_AfterSelect);
            this.treeViewBenutzerBenutzergruppen.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewBenutzerBenutzergruppen_DragDrop);
            this.treeViewBenutzerBenutzergruppen.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewBenutzerBenutzergruppen_DragEnter);
            this.treeViewBenutzerBenutzergruppen.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewBenutzerBenutzergruppen_DragOver);
            // 
            // Hauptcontainer
            // 
            this.Hauptcontainer.BackColor = System.Drawing.Color.Transparent;
            this.Hauptcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Hauptcontainer.Location = new System.Drawing.Point(0, 0);
            this.Hauptcontainer.Name = "Hauptcontainer";
            // 
            // Hauptcontainer.Panel1
            // 
            this.Hauptcontainer.Panel1.Controls.Add(this.panel4);
            this.Hauptcontainer.Panel1.Controls.Add(this.buttonSuchtextLöschen);
            this.Hauptcontainer.Panel1.Controls.Add(this.textBoxSuchbegriff);
            this.Hauptcontainer.Panel1.Controls.Add(this.treeViewBenutzerBenutzergruppen);
            // 
            // Hauptcontainer.Panel2
            // 
            this.Hauptcontainer.Panel2.Controls.Add(this.panel1);
            this.Hauptcontainer.Panel2.Controls.Add(this.panelStammdaten);
            this.Hauptcontainer.Size = new System.Drawing.Size(1301, 650);
            this.Hauptcontainer.SplitterDistance = 651;
            this.Hauptcontainer.TabIndex = 13;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.buttonBenutzerGruppeLöschen);
            this.panel4.Controls.Add(this.buttonBenutzerHinzufügen);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.buttonBenutzergruppeHinzufügen);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 560);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(651, 90);
            this.panel4.TabIndex = 37;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(649, 5);
            this.panel5.TabIndex = 25;
            // 
            // textBoxSuchbegriff
            // 
            this.textBoxSuchbegriff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSuchbegriff.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSuchbegriff.Location = new System.Drawing.Point(3, 4);
            this.textBoxSuchbegriff.Name = "textBoxSuchbegriff";
            this.textBoxSuchbegriff.Size = new System.Drawing.Size(614, 25);
            this.textBoxSuchbegriff.TabIndex = 35;
            this.textBoxSuchbegriff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSuchbegriff_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBoxLogo);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.buttonSchließen);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.buttonSpeichern);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(646, 130);
            this.panel1.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 123);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(644, 5);
            this.panel2.TabIndex = 25;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(644, 28);
            this.panel3.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(642, 25);
            this.label3.TabIndex = 23;
            this.label3.Text = "Benutzerverwaltung";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelStammdaten
            // 
            this.panelStammdaten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStammdaten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelStammdaten.Controls.Add(this.buttonUserDownloadEinladung);
            this.panelStammdaten.Controls.Add(this.buttonZurücksetzen);
            this.panelStammdaten.Controls.Add(this.label4);
            this.panelStammdaten.Controls.Add(this.textBoxKennwort);
            this.panelStammdaten.Controls.Add(this.checkBoxInaktiv);
            this.panelStammdaten.Controls.Add(this.label2);
            this.panelStammdaten.Controls.Add(this.label8);
            this.panelStammdaten.Controls.Add(this.textBoxEMail);
            this.panelStammdaten.Controls.Add(this.checkBoxSuperUser);
            this.panelStammdaten.Controls.Add(this.textBoxNachname);
            this.panelStammdaten.Controls.Add(this.textBoxVorname);
            this.panelStammdaten.Controls.Add(this.label7);
            this.panelStammdaten.Controls.Add(this.labelBezeichnung);
            this.panelStammdaten.Controls.Add(this.textBoxWindowsAuthentifizierung);
            this.panelStammdaten.Controls.Add(this.label1);
            this.panelStammdaten.Location = new System.Drawing.Point(3, 136);
            this.panelStammdaten.Name = "panelStammdaten";
            this.panelStammdaten.Size = new System.Drawing.Size(640, 511);
            this.panelStammdaten.TabIndex = 26;
            // 
            // textBoxKennwort
            // 
            this.textBoxKennwort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxKennwort.Location = new System.Drawing.Point(285, 155);
            this.textBoxKennwort.Name = "textBoxKennwort";
            this.textBoxKennwort.Size = new System.Drawing.Size(249, 25);
            this.textBoxKennwort.TabIndex = 32;
            this.textBoxKennwort.UseSystemPasswordChar = true;
            // 
            // checkBoxInaktiv
            // 
            this.checkBoxInaktiv.AutoSize = true;
            this.checkBoxInaktiv.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInaktiv.Location = new System.Drawing.Point(618, 21);
            this.checkBoxInaktiv.Name = "checkBoxInaktiv";
            this.checkBoxInaktiv.Size = new System.Drawing.Size(15, 14);
            this.checkBoxInaktiv.TabIndex = 30;
            this.checkBoxInaktiv.UseVisualStyleBackColor = true;
            // 
            // textBoxEMail
            // 
            this.textBoxEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEMail.Location = new System.Drawing.Point(285, 282);
            this.textBoxEMail.Name = "textBoxEMail";
            this.textBoxEMail.Size = new System.Drawing.Size(345, 25);
            this.textBoxEMail.TabIndex = 5;
            // 
            // checkBoxSuperUser
            // 
            this.checkBoxSuperUser.AutoSize = true;
            this.checkBoxSuperUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSuperUser.Location = new System.Drawing.Point(225, 21);
            this.checkBoxSuperUser.Name = "checkBoxSuperUser";
            this.checkBoxSuperUser.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSuperUser.TabIndex = 1;
            this.checkBoxSuperUser.UseVisualStyleBackColor = true;
            // 
            // textBoxNachname
            // 
            this.textBoxNachname.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNachname.Location = new System.Drawing.Point(462, 224);
            this.textBoxNachname.Name = "textBoxNachname";
            this.textBoxNachname.Size = new System.Drawing.Size(168, 25);
            this.textBoxNachname.TabIndex = 4;
            // 
            // textBoxVorname
            // 
            this.textBoxVorname.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVorname.Location = new System.Drawing.Point(285, 224);
            this.textBoxVorname.Name = "textBoxVorname";
            this.textBoxVorname.Size = new System.Drawing.Size(168, 25);
            this.textBoxVorname.TabIndex = 3;
            // 
            // textBoxWindowsAuthentifizierung
            // 
            this.textBoxWindowsAuthentifizierung.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWindowsAuthentifizierung.Location = new System.Drawing.Point(285, 105);
            this.textBoxWindowsAuthentifizierung.Name = "textBoxWindowsAuthentifizierung";
            this.textBoxWindowsAuthentifizierung.Size = new System.Drawing.Size(345, 25);
            this.textBoxWindowsAuthentifizierung.TabIndex = 2;
            // 
            // buttonBenutzerGruppeLöschen
            // 
            this.buttonBenutzerGruppeLöschen.BackColor = System.Drawing.Color.Transparent;
            this.buttonBenutzerGruppeLöschen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonBenutzerGruppeLöschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBenutzerGruppeLöschen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonBenutzerGruppeLöschen.ForeColor = System.Drawing.Color.White;
            this.buttonBenutzerGruppeLöschen.Image = global::FIBU_Light.Properties.Resources.user_group_delete_2;
            this.buttonBenutzerGruppeLöschen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBenutzerGruppeLöschen.Location = new System.Drawing.Point(242, 9);
            this.buttonBenutzerGruppeLöschen.Name = "buttonBenutzerGruppeLöschen";
            this.buttonBenutzerGruppeLöschen.Size = new System.Drawing.Size(114, 75);
            this.buttonBenutzerGruppeLöschen.TabIndex = 27;
            this.buttonBenutzerGruppeLöschen.Text = "Benutzer/Gruppe löschen";
            this.buttonBenutzerGruppeLöschen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonBenutzerGruppeLöschen.UseVisualStyleBackColor = false;
            this.buttonBenutzerGruppeLöschen.Click += new System.EventHandler(this.BenutzerBenutzergruppe_löschen);
            // 
            // buttonBenutzerHinzufügen
            // 
            this.buttonBenutzerHinzufügen.BackColor = System.Drawing.Color.Transparent;
            this.buttonBenutzerHinzufügen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonBenutzerHinzufügen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBenutzerHinzufügen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonBenutzerHinzufügen.ForeColor = System.Drawing.Color.White;
            this.buttonBenutzerHinzufügen.Image = global::FIBU_Light.Properties.Resources.user_new;
            this.buttonBenutzerHinzufügen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBenutzerHinzufügen.Location = new System.Drawing.Point(122, 9);
            this.buttonBenutzerHinzufügen.Name = "buttonBenutzerHinzufügen";
            this.buttonBenutzerHinzufügen.Size = new System.Drawing.Size(114, 75);
            this.buttonBenutzerHinzufügen.TabIndex = 26;
            this.buttonBenutzerHinzufügen.Text = "Benutzer hinzufügen";
            this.buttonBenutzerHinzufügen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonBenutzerHinzufügen.UseVisualStyleBackColor = false;
            this.buttonBenutzerHinzufügen.Click += new System.EventHandler(this.buttonBenutzerHinzufügen_Click);
            // 
            // buttonBenutzergruppeHinzufügen
            // 
            this.buttonBenutzergruppeHinzufügen.BackColor = System.Drawing.Color.Transparent;
            this.buttonBenutzergruppeHinzufügen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonBenutzergruppeHinzufügen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBenutzergruppeHinzufügen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonBenutzergruppeHinzufügen.ForeColor = System.Drawing.Color.White;
            this.buttonBenutzergruppeHinzufügen.Image = global::FIBU_Light.Properties.Resources.user_group_new_2;
            this.buttonBenutzergruppeHinzufügen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBenutzergruppeHinzufügen.Location = new System.Drawing.Point(2, 9);
            this.buttonBenutzergruppeHinzufügen.Name = "buttonBenutzergruppeHinzufügen";
            this.buttonBenutzergruppeHinzufügen.Size = new System.Drawing.Size(114, 75);
            this.buttonBenutzergruppeHinzufügen.TabIndex = 20;
            this.buttonBenutzergruppeHinzufügen.Text = "Bunutzergruppe hinzufügen";
            this.buttonBenutzergruppeHinzufügen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonBenutzergruppeHinzufügen.UseVisualStyleBackColor = false;
            this.buttonBenutzergruppeHinzufügen.Click += new System.EventHandler(this.buttonBenutzergruppeHinzufügen_Click);
            // 
            // buttonSuchtextLöschen
            // 
            this.buttonSuchtextLöschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSuchtextLöschen.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuchtextLöschen.Image")));
            this.buttonSuchtextLöschen.Location = new System.Drawing.Point(623, 3);
            this.buttonSuchtextLöschen.Name = "buttonSuchtextLöschen";
            this.buttonSuchtextLöschen.Size = new System.Drawing.Size(25, 25);
            this.buttonSuchtextLöschen.TabIndex = 36;
            this.buttonSuchtextLöschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSuchtextLöschen.UseVisualStyleBackColor = true;
            this.buttonSuchtextLöschen.Click += new System.EventHandler(this.buttonSuchtextLöschen_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::FIBU_Light.Properties.Resources.logo_bsr_weiss_01;
            this.pictureBoxLogo.Location = new System.Drawing.Point(524, 28);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 95);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 27;
            this.pictureBoxLogo.TabStop = false;
            // 
            // buttonSchließen
            // 
            this.buttonSchließen.BackColor = System.Drawing.Color.Transparent;
            this.buttonSchließen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonSchließen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSchließen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonSchließen.ForeColor = System.Drawing.Color.White;
            this.buttonSchließen.Image = global::FIBU_Light.Properties.Resources.system_exit1;
            this.buttonSchließen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSchließen.Location = new System.Drawing.Point(110, 34);
            this.buttonSchließen.Name = "buttonSchließen";
            this.buttonSchließen.Size = new System.Drawing.Size(102, 84);
            this.buttonSchließen.TabIndex = 24;
            this.buttonSchließen.Text = "beenden";
            this.buttonSchließen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonSchließen.UseVisualStyleBackColor = false;
            this.buttonSchließen.Click += new System.EventHandler(this.buttonSchließen_Click);
            // 
            // buttonSpeichern
            // 
            this.buttonSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.buttonSpeichern.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonSpeichern.ForeColor = System.Drawing.Color.White;
            this.buttonSpeichern.Image = global::FIBU_Light.Properties.Resources.dialog_ok_apply_2;
            this.buttonSpeichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSpeichern.Location = new System.Drawing.Point(2, 34);
            this.buttonSpeichern.Name = "buttonSpeichern";
            this.buttonSpeichern.Size = new System.Drawing.Size(102, 84);
            this.buttonSpeichern.TabIndex = 20;
            this.buttonSpeichern.Text = "speichern";
            this.buttonSpeichern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonSpeichern.UseVisualStyleBackColor = false;
            this.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // buttonUserDownloadEinladung
            // 
            this.buttonUserDownloadEinladung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonUserDownloadEinladung.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonUserDownloadEinladung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUserDownloadEinladung.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonUserDownloadEinladung.ForeColor = System.Drawing.Color.White;
            this.buttonUserDownloadEinladung.Image = global::FIBU_Light.Properties.Resources.mail_reply_all_3;
            this.buttonUserDownloadEinladung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonUserDownloadEinladung.Location = new System.Drawing.Point(285, 313);
            this.buttonUserDownloadEinladung.Name = "buttonUserDownloadEinladung";
            this.buttonUserDownloadEinladung.Size = new System.Drawing.Size(345, 39);
            this.buttonUserDownloadEinladung.TabIndex = 35;
            this.buttonUserDownloadEinladung.Text = "Benutzer per E-Mail zum Download einladen";
            this.buttonUserDownloadEinladung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonUserDownloadEinladung.UseVisualStyleBackColor = false;
            this.buttonUserDownloadEinladung.Click += new System.EventHandler(this.buttonUserDownloadEinladung_Click);
            // 
            // buttonZurücksetzen
            // 
            this.buttonZurücksetzen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonZurücksetzen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonZurücksetzen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZurücksetzen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonZurücksetzen.ForeColor = System.Drawing.Color.White;
            this.buttonZurücksetzen.Image = global::FIBU_Light.Properties.Resources.edit_undo_62;
            this.buttonZurücksetzen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonZurücksetzen.Location = new System.Drawing.Point(540, 150);
            this.buttonZurücksetzen.Name = "buttonZurücksetzen";
            this.buttonZurücksetzen.Size = new System.Drawing.Size(90, 39);
            this.buttonZurücksetzen.TabIndex = 34;
            this.buttonZurücksetzen.Text = "zurücksetzen";
            this.buttonZurücksetzen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonZurücksetzen.UseVisualStyleBackColor = false;
            this.buttonZurücksetzen.Click += new System.EventHandler(this.buttonZurücksetzen_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Image = global::FIBU_Light.Properties.Resources.kgpg_key31;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(12, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(207, 39);
            this.label4.TabIndex = 33;
            this.label4.Text = "Kennwort";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Image = global::FIBU_Light.Properties.Resources.user_busy;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(405, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(207, 39);
            this.label2.TabIndex = 31;
            this.label2.Text = "Inaktiv?";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Silver;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Image = global::FIBU_Light.Properties.Resources.internet_mail_3;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(12, 277);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(207, 75);
            this.label8.TabIndex = 29;
            this.label8.Text = "E-Mail-Adresse";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Silver;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Image = global::FIBU_Light.Properties.Resources.preferences_desktop_user_2;
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(12, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(207, 39);
            this.label7.TabIndex = 24;
            this.label7.Text = "Vor- und Nachname";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBezeichnung
            // 
            this.labelBezeichnung.BackColor = System.Drawing.Color.Silver;
            this.labelBezeichnung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBezeichnung.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBezeichnung.Image = global::FIBU_Light.Properties.Resources.system_switch_user;
            this.labelBezeichnung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBezeichnung.Location = new System.Drawing.Point(12, 100);
            this.labelBezeichnung.Name = "labelBezeichnung";
            this.labelBezeichnung.Size = new System.Drawing.Size(207, 39);
            this.labelBezeichnung.TabIndex = 13;
            this.labelBezeichnung.Text = "Benutzername";
            this.labelBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Image = global::FIBU_Light.Properties.Resources.favorites;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 39);
            this.label1.TabIndex = 14;
            this.label1.Text = "Superuser / Benutzertyp";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Benutzerverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1301, 650);
            this.Controls.Add(this.Hauptcontainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Benutzerverwaltung";
            this.Text = "Administration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Benutzerverwaltung_FormClosed);
            this.Load += new System.EventHandler(this.Benutzerverwaltung_Load);
            this.Hauptcontainer.Panel1.ResumeLayout(false);
            this.Hauptcontainer.Panel1.PerformLayout();
            this.Hauptcontainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Hauptcontainer)).EndInit();
            this.Hauptcontainer.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelStammdaten.ResumeLayout(false);
            this.panelStammdaten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList_24x24;
        private System.Windows.Forms.TreeView treeViewBenutzerBenutzergruppen;
        private System.Windows.Forms.SplitContainer Hauptcontainer;
        private System.Windows.Forms.Panel panelStammdaten;
        private System.Windows.Forms.Label labelBezeichnung;
        private System.Windows.Forms.TextBox textBoxWindowsAuthentifizierung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxSuperUser;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxEMail;
        private System.Windows.Forms.CheckBox checkBoxInaktiv;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxNachname;
        private System.Windows.Forms.TextBox textBoxVorname;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonSuchtextLöschen;
        private System.Windows.Forms.TextBox textBoxSuchbegriff;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonSchließen;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSpeichern;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button buttonBenutzergruppeHinzufügen;
        private System.Windows.Forms.Button buttonBenutzerHinzufügen;
        private System.Windows.Forms.Button buttonBenutzerGruppeLöschen;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxKennwort;
        private System.Windows.Forms.Button buttonZurücksetzen;
        private System.Windows.Forms.Button buttonUserDownloadEinladung;
    }
}
