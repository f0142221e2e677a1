namespace FIBU_Light
{
    partial class Mandantenstamm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Mandantenauswahl", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("500M", 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mandantenstamm));
            this.ListViewMandantenauswahl = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.GroupBoxDatenbankkonfiguration = new System.Windows.Forms.GroupBox();
            this.buttonMandantenfarbe = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxWirtschaftsjahr = new System.Windows.Forms.ComboBox();
            this.comboBoxPeriode = new System.Windows.Forms.ComboBox();
            this.LabelSQLServer = new System.Windows.Forms.Label();
            this.TextBoxServerbezeichnung = new System.Windows.Forms.TextBox();
            this.LabelName2 = new System.Windows.Forms.Label();
            this.TextboxDatenbankbezeichnung = new System.Windows.Forms.TextBox();
            this.LabelName3 = new System.Windows.Forms.Label();
            this.TextBoxBenutzername = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxPasswort = new System.Windows.Forms.TextBox();
            this.TextBoxMandantennummer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Header = new System.Windows.Forms.Panel();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.colorDialogHintergrundfarbe = new System.Windows.Forms.ColorDialog();
            this.buttonÄnderungenVerwerfen = new System.Windows.Forms.Button();
            this.buttonMandantSpeichern = new System.Windows.Forms.Button();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.buttonMandantLöschen = new System.Windows.Forms.Button();
            this.buttonMandantHinzufügen = new System.Windows.Forms.Button();
            this.buttonFarbenRückgängig = new System.Windows.Forms.Button();
            this.GroupBoxDatenbankkonfiguration.SuspendLayout();
            this.Header.SuspendLayout();
            this.panelHeaderOben.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewMandantenauswahl
            // 
            this.ListViewMandantenauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewMandantenauswahl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ListViewMandantenauswahl.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            listViewGroup1.Header = "Mandantenauswahl";
            listViewGroup1.Name = "ListGroupMandantenauswahl";
            this.ListViewMandantenauswahl.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            listViewItem1.Group = listViewGroup1;
            this.ListViewMandantenauswahl.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.ListViewMandantenauswahl.LargeImageList = this.imageList1;
            this.ListViewMandantenauswahl.Location = new System.Drawing.Point(3, 136);
            this.ListViewMandantenauswahl.MultiSelect = false;
            this.ListViewMandantenauswahl.Name = "ListViewMandantenauswahl";
            this.ListViewMandantenauswahl.Size = new System.Drawing.Size(832, 336);
            this.ListViewMandantenauswahl.TabIndex = 28;
            this.ListViewMandantenauswahl.UseCompatibleStateImageBehavior = false;
            this.ListViewMandantenauswahl.Click += new System.EventHandler(this.ListViewMandantenauswahl_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "user-home2.png");
            // 
            // GroupBoxDatenbankkonfiguration
            // 
            this.GroupBoxDatenbankkonfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxDatenbankkonfiguration.BackColor = System.Drawing.Color.DarkGray;
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.buttonFarbenRückgängig);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.buttonMandantenfarbe);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.label7);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.label6);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.comboBoxWirtschaftsjahr);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.comboBoxPeriode);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.LabelSQLServer);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.TextBoxServerbezeichnung);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.LabelName2);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.TextboxDatenbankbezeichnung);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.LabelName3);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.TextBoxBenutzername);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.label1);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.TextBoxPasswort);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.TextBoxMandantennummer);
            this.GroupBoxDatenbankkonfiguration.Controls.Add(this.label3);
            this.GroupBoxDatenbankkonfiguration.Location = new System.Drawing.Point(841, 136);
            this.GroupBoxDatenbankkonfiguration.Name = "GroupBoxDatenbankkonfiguration";
            this.GroupBoxDatenbankkonfiguration.Size = new System.Drawing.Size(534, 336);
            this.GroupBoxDatenbankkonfiguration.TabIndex = 34;
            this.GroupBoxDatenbankkonfiguration.TabStop = false;
            this.GroupBoxDatenbankkonfiguration.Text = "Mandantenstamm";
            // 
            // buttonMandantenfarbe
            // 
            this.buttonMandantenfarbe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonMandantenfarbe.Location = new System.Drawing.Point(453, 19);
            this.buttonMandantenfarbe.Name = "buttonMandantenfarbe";
            this.buttonMandantenfarbe.Size = new System.Drawing.Size(35, 31);
            this.buttonMandantenfarbe.TabIndex = 24;
            this.buttonMandantenfarbe.UseVisualStyleBackColor = false;
            this.buttonMandantenfarbe.Click += new System.EventHandler(this.buttonMandantenfarbe_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label7.Location = new System.Drawing.Point(453, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "/";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label6.Location = new System.Drawing.Point(13, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Periode / Wirtschaftsjahr:";
            // 
            // comboBoxWirtschaftsjahr
            // 
            this.comboBoxWirtschaftsjahr.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.comboBoxWirtschaftsjahr.FormattingEnabled = true;
            this.comboBoxWirtschaftsjahr.Items.AddRange(new object[] {
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029",
            "2030",
            "2031",
            "2032",
            "2033",
            "2034",
            "2035",
            "2036",
            "2037",
            "2038",
            "2039",
            "2040",
            "2041",
            "2042",
            "2043",
            "2044",
            "2045",
            "2046",
            "2047",
            "2048",
            "2049",
            "2050"});
            this.comboBoxWirtschaftsjahr.Location = new System.Drawing.Point(468, 56);
            this.comboBoxWirtschaftsjahr.Name = "comboBoxWirtschaftsjahr";
            this.comboBoxWirtschaftsjahr.Size = new System.Drawing.Size(57, 21);
            this.comboBoxWirtschaftsjahr.TabIndex = 21;
            this.comboBoxWirtschaftsjahr.Text = "2015";
            // 
            // comboBoxPeriode
            // 
            this.comboBoxPeriode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.comboBoxPeriode.FormattingEnabled = true;
            this.comboBoxPeriode.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBoxPeriode.Location = new System.Drawing.Point(405, 56);
            this.comboBoxPeriode.Name = "comboBoxPeriode";
            this.comboBoxPeriode.Size = new System.Drawing.Size(42, 21);
            this.comboBoxPeriode.TabIndex = 20;
            this.comboBoxPeriode.Text = "1";
            // 
            // LabelSQLServer
            // 
            this.LabelSQLServer.AutoSize = true;
            this.LabelSQLServer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.LabelSQLServer.Location = new System.Drawing.Point(16, 85);
            this.LabelSQLServer.Name = "LabelSQLServer";
            this.LabelSQLServer.Size = new System.Drawing.Size(131, 13);
            this.LabelSQLServer.TabIndex = 8;
            this.LabelSQLServer.Text = "SQL-Serverbezeichnung:";
            // 
            // TextBoxServerbezeichnung
            // 
            this.TextBoxServerbezeichnung.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TextBoxServerbezeichnung.Location = new System.Drawing.Point(323, 82);
            this.TextBoxServerbezeichnung.Name = "TextBoxServerbezeichnung";
            this.TextBoxServerbezeichnung.Size = new System.Drawing.Size(202, 22);
            this.TextBoxServerbezeichnung.TabIndex = 9;
            // 
            // LabelName2
            // 
            this.LabelName2.AutoSize = true;
            this.LabelName2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.LabelName2.Location = new System.Drawing.Point(16, 111);
            this.LabelName2.Name = "LabelName2";
            this.LabelName2.Size = new System.Drawing.Size(134, 13);
            this.LabelName2.TabIndex = 10;
            this.LabelName2.Text = "Datenbankbezeichnung:";
            // 
            // TextboxDatenbankbezeichnung
            // 
            this.TextboxDatenbankbezeichnung.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TextboxDatenbankbezeichnung.Location = new System.Drawing.Point(323, 108);
            this.TextboxDatenbankbezeichnung.Name = "TextboxDatenbankbezeichnung";
            this.TextboxDatenbankbezeichnung.Size = new System.Drawing.Size(202, 22);
            this.TextboxDatenbankbezeichnung.TabIndex = 11;
            // 
            // LabelName3
            // 
            this.LabelName3.AutoSize = true;
            this.LabelName3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.LabelName3.Location = new System.Drawing.Point(16, 138);
            this.LabelName3.Name = "LabelName3";
            this.LabelName3.Size = new System.Drawing.Size(56, 13);
            this.LabelName3.TabIndex = 12;
            this.LabelName3.Text = "Benutzer:";
            // 
            // TextBoxBenutzername
            // 
            this.TextBoxBenutzername.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TextBoxBenutzername.Location = new System.Drawing.Point(417, 135);
            this.TextBoxBenutzername.Name = "TextBoxBenutzername";
            this.TextBoxBenutzername.Size = new System.Drawing.Size(108, 22);
            this.TextBoxBenutzername.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label1.Location = new System.Drawing.Point(16, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Passwort:";
            // 
            // TextBoxPasswort
            // 
            this.TextBoxPasswort.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TextBoxPasswort.Location = new System.Drawing.Point(417, 163);
            this.TextBoxPasswort.Name = "TextBoxPasswort";
            this.TextBoxPasswort.PasswordChar = '*';
            this.TextBoxPasswort.Size = new System.Drawing.Size(108, 22);
            this.TextBoxPasswort.TabIndex = 15;
            // 
            // TextBoxMandantennummer
            // 
            this.TextBoxMandantennummer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TextBoxMandantennummer.Location = new System.Drawing.Point(390, 23);
            this.TextBoxMandantennummer.MaxLength = 4;
            this.TextBoxMandantennummer.Name = "TextBoxMandantennummer";
            this.TextBoxMandantennummer.Size = new System.Drawing.Size(57, 22);
            this.TextBoxMandantennummer.TabIndex = 17;
            this.TextBoxMandantennummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.label3.Location = new System.Drawing.Point(16, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(203, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Mandantennummer/Mandantenfarbe:";
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.buttonÄnderungenVerwerfen);
            this.Header.Controls.Add(this.buttonMandantSpeichern);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.ButtonSchließen);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Controls.Add(this.buttonMandantLöschen);
            this.Header.Controls.Add(this.buttonMandantHinzufügen);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1377, 130);
            this.Header.TabIndex = 35;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 123);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(1375, 5);
            this.panelHeaderUnten.TabIndex = 25;
            // 
            // panelHeaderOben
            // 
            this.panelHeaderOben.BackColor = System.Drawing.Color.Black;
            this.panelHeaderOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeaderOben.Controls.Add(this.labelÜberschrift);
            this.panelHeaderOben.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderOben.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderOben.Name = "panelHeaderOben";
            this.panelHeaderOben.Size = new System.Drawing.Size(1375, 28);
            this.panelHeaderOben.TabIndex = 23;
            // 
            // labelÜberschrift
            // 
            this.labelÜberschrift.BackColor = System.Drawing.Color.Transparent;
            this.labelÜberschrift.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelÜberschrift.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelÜberschrift.ForeColor = System.Drawing.Color.White;
            this.labelÜberschrift.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelÜberschrift.Location = new System.Drawing.Point(0, 0);
            this.labelÜberschrift.Name = "labelÜberschrift";
            this.labelÜberschrift.Size = new System.Drawing.Size(1373, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Mandantenstamm";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonÄnderungenVerwerfen
            // 
            this.buttonÄnderungenVerwerfen.BackColor = System.Drawing.Color.Transparent;
            this.buttonÄnderungenVerwerfen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonÄnderungenVerwerfen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonÄnderungenVerwerfen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonÄnderungenVerwerfen.ForeColor = System.Drawing.Color.White;
            this.buttonÄnderungenVerwerfen.Image = global::FIBU_Light.Properties.Resources.edit_undo_6;
            this.buttonÄnderungenVerwerfen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonÄnderungenVerwerfen.Location = new System.Drawing.Point(326, 29);
            this.buttonÄnderungenVerwerfen.Name = "buttonÄnderungenVerwerfen";
            this.buttonÄnderungenVerwerfen.Size = new System.Drawing.Size(102, 89);
            this.buttonÄnderungenVerwerfen.TabIndex = 27;
            this.buttonÄnderungenVerwerfen.Text = "Änderungen verwerfen";
            this.buttonÄnderungenVerwerfen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonÄnderungenVerwerfen.UseVisualStyleBackColor = false;
            this.buttonÄnderungenVerwerfen.Click += new System.EventHandler(this.buttonÄnderungenVerwerfen_Click);
            // 
            // buttonMandantSpeichern
            // 
            this.buttonMandantSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.buttonMandantSpeichern.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonMandantSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMandantSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonMandantSpeichern.ForeColor = System.Drawing.Color.White;
            this.buttonMandantSpeichern.Image = global::FIBU_Light.Properties.Resources.dialog_ok_apply_2;
            this.buttonMandantSpeichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMandantSpeichern.Location = new System.Drawing.Point(218, 29);
            this.buttonMandantSpeichern.Name = "buttonMandantSpeichern";
            this.buttonMandantSpeichern.Size = new System.Drawing.Size(102, 89);
            this.buttonMandantSpeichern.TabIndex = 26;
            this.buttonMandantSpeichern.Text = "Mandant speichern";
            this.buttonMandantSpeichern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonMandantSpeichern.UseVisualStyleBackColor = false;
            this.buttonMandantSpeichern.Click += new System.EventHandler(this.buttonMandantSpeichern_Click);
            // 
            // ButtonSchließen
            // 
            this.ButtonSchließen.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSchließen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ButtonSchließen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSchließen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonSchließen.ForeColor = System.Drawing.Color.White;
            this.ButtonSchließen.Image = global::FIBU_Light.Properties.Resources.system_exit1;
            this.ButtonSchließen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonSchließen.Location = new System.Drawing.Point(434, 29);
            this.ButtonSchließen.Name = "ButtonSchließen";
            this.ButtonSchließen.Size = new System.Drawing.Size(102, 89);
            this.ButtonSchließen.TabIndex = 24;
            this.ButtonSchließen.Text = "beenden";
            this.ButtonSchließen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonSchließen.UseVisualStyleBackColor = false;
            this.ButtonSchließen.Click += new System.EventHandler(this.ButtonSchließen_Click);
            // 
            // buttonMandantLöschen
            // 
            this.buttonMandantLöschen.BackColor = System.Drawing.Color.Transparent;
            this.buttonMandantLöschen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonMandantLöschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMandantLöschen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonMandantLöschen.ForeColor = System.Drawing.Color.White;
            this.buttonMandantLöschen.Image = global::FIBU_Light.Properties.Resources.edit_delete_6;
            this.buttonMandantLöschen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMandantLöschen.Location = new System.Drawing.Point(110, 29);
            this.buttonMandantLöschen.Name = "buttonMandantLöschen";
            this.buttonMandantLöschen.Size = new System.Drawing.Size(102, 89);
            this.buttonMandantLöschen.TabIndex = 21;
            this.buttonMandantLöschen.Text = "Mandant löschen";
            this.buttonMandantLöschen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonMandantLöschen.UseVisualStyleBackColor = false;
            this.buttonMandantLöschen.Click += new System.EventHandler(this.buttonMandantLöschen_Click);
            // 
            // buttonMandantHinzufügen
            // 
            this.buttonMandantHinzufügen.BackColor = System.Drawing.Color.Transparent;
            this.buttonMandantHinzufügen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonMandantHinzufügen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMandantHinzufügen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonMandantHinzufügen.ForeColor = System.Drawing.Color.White;
            this.buttonMandantHinzufügen.Image = global::FIBU_Light.Properties.Resources.edit_add;
            this.buttonMandantHinzufügen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonMandantHinzufügen.Location = new System.Drawing.Point(2, 29);
            this.buttonMandantHinzufügen.Name = "buttonMandantHinzufügen";
            this.buttonMandantHinzufügen.Size = new System.Drawing.Size(102, 89);
            this.buttonMandantHinzufügen.TabIndex = 20;
            this.buttonMandantHinzufügen.Text = "Mandant hinzufügen";
            this.buttonMandantHinzufügen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonMandantHinzufügen.UseVisualStyleBackColor = false;
            this.buttonMandantHinzufügen.Click += new System.EventHandler(this.buttonMandantHinzufügen_Click);
            // 
            // buttonFarbenRückgängig
            // 
            this.buttonFarbenRückgängig.BackColor = System.Drawing.SystemColors.Control;
            this.buttonFarbenRückgängig.Image = global::FIBU_Light.Properties.Resources.edit_undo_4;
            this.buttonFarbenRückgängig.Location = new System.Drawing.Point(489, 19);
            this.buttonFarbenRückgängig.Name = "buttonFarbenRückgängig";
            this.buttonFarbenRückgängig.Size = new System.Drawing.Size(35, 31);
            this.buttonFarbenRückgängig.TabIndex = 25;
            this.buttonFarbenRückgängig.UseVisualStyleBackColor = false;
            this.buttonFarbenRückgängig.Click += new System.EventHandler(this.buttonFarbenRückgängig_Click);
            // 
            // Mandantenstamm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1377, 482);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.GroupBoxDatenbankkonfiguration);
            this.Controls.Add(this.ListViewMandantenauswahl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Mandantenstamm";
            this.Text = "Mandantenstamm";
            this.Load += new System.EventHandler(this.Mandantenstamm_Load);
            this.GroupBoxDatenbankkonfiguration.ResumeLayout(false);
            this.GroupBoxDatenbankkonfiguration.PerformLayout();
            this.Header.ResumeLayout(false);
            this.panelHeaderOben.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView ListViewMandantenauswahl;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox GroupBoxDatenbankkonfiguration;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxWirtschaftsjahr;
        private System.Windows.Forms.ComboBox comboBoxPeriode;
        private System.Windows.Forms.Label LabelSQLServer;
        private System.Windows.Forms.TextBox TextBoxServerbezeichnung;
        private System.Windows.Forms.Label LabelName2;
        private System.Windows.Forms.TextBox TextboxDatenbankbezeichnung;
        private System.Windows.Forms.Label LabelName3;
        private System.Windows.Forms.TextBox TextBoxBenutzername;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBoxPasswort;
        private System.Windows.Forms.TextBox TextBoxMandantennummer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.Button ButtonSchließen;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Button buttonMandantLöschen;
        private System.Windows.Forms.Button buttonMandantHinzufügen;
        private System.Windows.Forms.Button buttonMandantSpeichern;
        private System.Windows.Forms.Button buttonÄnderungenVerwerfen;
        private System.Windows.Forms.Button buttonMandantenfarbe;
        private System.Windows.Forms.ColorDialog colorDialogHintergrundfarbe;
        private System.Windows.Forms.Button buttonFarbenRückgängig;
    }
}
