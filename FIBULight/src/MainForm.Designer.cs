namespace FIBU_Light
{
    partial class MainForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Header = new System.Windows.Forms.Panel();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelBenutzerinformation = new System.Windows.Forms.Label();
            this.labelVerein = new System.Windows.Forms.Label();
            this.comboBoxVerein = new System.Windows.Forms.ComboBox();
            this.menuStripHauptmenü = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFormulare = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCockpit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBuchungserfassung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBuchungsjournal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKassabuch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEinnahmenAusgabenRechnung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPeriodensperre = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBenutzerverwaltung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMandantenstamm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDatenbankkonfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKennwort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProgramminformation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProjektplaner = new System.Windows.Forms.ToolStripMenuItem();
            this.panelInhalt = new System.Windows.Forms.Panel();
            this.Header.SuspendLayout();
            this.panelHeaderOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.menuStripHauptmenü.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.comboBoxVerein);
            this.Header.Controls.Add(this.labelVerein);
            this.Header.Controls.Add(this.labelBenutzerinformation);
            this.Header.Controls.Add(this.pictureBoxLogo);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 24);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1502, 100);
            this.Header.TabIndex = 1;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 93);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(1500, 5);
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
            this.panelHeaderOben.Size = new System.Drawing.Size(1500, 28);
            this.panelHeaderOben.TabIndex = 23;
            // 
            // labelÜberschrift
            // 
            this.labelÜberschrift.BackColor = System.Drawing.Color.Transparent;
            this.labelÜberschrift.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelÜberschrift.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelÜberschrift.ForeColor = System.Drawing.Color.White;
            this.labelÜberschrift.Location = new System.Drawing.Point(0, 0);
            this.labelÜberschrift.Name = "labelÜberschrift";
            this.labelÜberschrift.Size = new System.Drawing.Size(1498, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "FIBU Light";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::FIBU_Light.Properties.Resources.logo_evtador_weiss_01;
            this.pictureBoxLogo.Location = new System.Drawing.Point(1380, 28);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 65);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 26;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelBenutzerinformation
            // 
            this.labelBenutzerinformation.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelBenutzerinformation.ForeColor = System.Drawing.Color.White;
            this.labelBenutzerinformation.Location = new System.Drawing.Point(10, 40);
            this.labelBenutzerinformation.Name = "labelBenutzerinformation";
            this.labelBenutzerinformation.Size = new System.Drawing.Size(400, 40);
            this.labelBenutzerinformation.TabIndex = 2;
            this.labelBenutzerinformation.Text = "nicht angemeldet";
            // 
            // labelVerein
            // 
            this.labelVerein.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelVerein.ForeColor = System.Drawing.Color.White;
            this.labelVerein.Location = new System.Drawing.Point(420, 40);
            this.labelVerein.Name = "labelVerein";
            this.labelVerein.Size = new System.Drawing.Size(160, 20);
            this.labelVerein.TabIndex = 3;
            this.labelVerein.Text = "Verein / Wirtschaftsjahr:";
            // 
            // comboBoxVerein
            // 
            this.comboBoxVerein.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerein.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBoxVerein.Location = new System.Drawing.Point(590, 37);
            this.comboBoxVerein.Name = "comboBoxVerein";
            this.comboBoxVerein.Size = new System.Drawing.Size(300, 23);
            this.comboBoxVerein.TabIndex = 4;
            this.comboBoxVerein.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerein_SelectedIndexChanged);
            // 
            // menuStripHauptmenü
            // 
            this.menuStripHauptmenü.Enabled = false;
            this.menuStripHauptmenü.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFormulare});
            this.menuStripHauptmenü.Location = new System.Drawing.Point(0, 0);
            this.menuStripHauptmenü.Name = "menuStripHauptmenü";
            this.menuStripHauptmenü.Size = new System.Drawing.Size(1502, 24);
            this.menuStripHauptmenü.TabIndex = 0;
            // 
            // toolStripMenuItemFormulare
            // 
            this.toolStripMenuItemFormulare.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCockpit,
            this.toolStripMenuItemBuchungserfassung,
            this.toolStripMenuItemBuchungsjournal,
            this.toolStripMenuItemKassabuch,
            this.toolStripMenuItemEinnahmenAusgabenRechnung,
            this.toolStripMenuItemPeriodensperre,
            this.toolStripMenuItemBenutzerverwaltung,
            this.toolStripMenuItemMandantenstamm,
            this.toolStripMenuItemDatenbankkonfiguration,
            this.toolStripMenuItemKennwort,
            this.toolStripMenuItemProgramminformation,
            this.toolStripMenuItemProjektplaner});
            this.toolStripMenuItemFormulare.Name = "toolStripMenuItemFormulare";
            this.toolStripMenuItemFormulare.Text = "Formulare";
            // 
            // toolStripMenuItemCockpit
            // 
            this.toolStripMenuItemCockpit.Name = "toolStripMenuItemCockpit";
            this.toolStripMenuItemCockpit.Tag = "Cockpit";
            this.toolStripMenuItemCockpit.Text = "Cockpit";
            this.toolStripMenuItemCockpit.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemBuchungserfassung
            // 
            this.toolStripMenuItemBuchungserfassung.Name = "toolStripMenuItemBuchungserfassung";
            this.toolStripMenuItemBuchungserfassung.Tag = "Buchungserfassung";
            this.toolStripMenuItemBuchungserfassung.Text = "Einnahmen und Ausgaben erfassen";
            this.toolStripMenuItemBuchungserfassung.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemBuchungsjournal
            // 
            this.toolStripMenuItemBuchungsjournal.Name = "toolStripMenuItemBuchungsjournal";
            this.toolStripMenuItemBuchungsjournal.Tag = "Buchungsjournal";
            this.toolStripMenuItemBuchungsjournal.Text = "Buchungsjournal";
            this.toolStripMenuItemBuchungsjournal.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemKassabuch
            // 
            this.toolStripMenuItemKassabuch.Name = "toolStripMenuItemKassabuch";
            this.toolStripMenuItemKassabuch.Tag = "Kassabuch";
            this.toolStripMenuItemKassabuch.Text = "Kassabuch";
            this.toolStripMenuItemKassabuch.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemEinnahmenAusgabenRechnung
            // 
            this.toolStripMenuItemEinnahmenAusgabenRechnung.Name = "toolStripMenuItemEinnahmenAusgabenRechnung";
            this.toolStripMenuItemEinnahmenAusgabenRechnung.Tag = "EinnahmenAusgabenRechnung";
            this.toolStripMenuItemEinnahmenAusgabenRechnung.Text = "Einnahmen-/Ausgabenrechnung";
            this.toolStripMenuItemEinnahmenAusgabenRechnung.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemPeriodensperre
            // 
            this.toolStripMenuItemPeriodensperre.Name = "toolStripMenuItemPeriodensperre";
            this.toolStripMenuItemPeriodensperre.Tag = "Periodensperre";
            this.toolStripMenuItemPeriodensperre.Text = "Periodensperre";
            this.toolStripMenuItemPeriodensperre.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemBenutzerverwaltung
            // 
            this.toolStripMenuItemBenutzerverwaltung.Name = "toolStripMenuItemBenutzerverwaltung";
            this.toolStripMenuItemBenutzerverwaltung.Tag = "Benutzerverwaltung";
            this.toolStripMenuItemBenutzerverwaltung.Text = "Benutzerverwaltung";
            this.toolStripMenuItemBenutzerverwaltung.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemMandantenstamm
            // 
            this.toolStripMenuItemMandantenstamm.Name = "toolStripMenuItemMandantenstamm";
            this.toolStripMenuItemMandantenstamm.Tag = "Mandantenstamm";
            this.toolStripMenuItemMandantenstamm.Text = "Mandantenstamm";
            this.toolStripMenuItemMandantenstamm.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemDatenbankkonfiguration
            // 
            this.toolStripMenuItemDatenbankkonfiguration.Name = "toolStripMenuItemDatenbankkonfiguration";
            this.toolStripMenuItemDatenbankkonfiguration.Tag = "Datenbankkonfiguration";
            this.toolStripMenuItemDatenbankkonfiguration.Text = "Datenbankkonfiguration";
            this.toolStripMenuItemDatenbankkonfiguration.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemKennwort
            // 
            this.toolStripMenuItemKennwort.Name = "toolStripMenuItemKennwort";
            this.toolStripMenuItemKennwort.Tag = "Kennwort";
            this.toolStripMenuItemKennwort.Text = "Kennwort ändern";
            this.toolStripMenuItemKennwort.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemProgramminformation
            // 
            this.toolStripMenuItemProgramminformation.Name = "toolStripMenuItemProgramminformation";
            this.toolStripMenuItemProgramminformation.Tag = "Programminformation";
            this.toolStripMenuItemProgramminformation.Text = "Programminformation";
            this.toolStripMenuItemProgramminformation.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemProjektplaner
            // 
            this.toolStripMenuItemProjektplaner.Name = "toolStripMenuItemProjektplaner";
            this.toolStripMenuItemProjektplaner.Tag = "Projektplaner";
            this.toolStripMenuItemProjektplaner.Text = "Projektplaner";
            this.toolStripMenuItemProjektplaner.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // panelInhalt
            // 
            this.panelInhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInhalt.Location = new System.Drawing.Point(0, 124);
            this.panelInhalt.Name = "panelInhalt";
            this.panelInhalt.Size = new System.Drawing.Size(1502, 776);
            this.panelInhalt.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1502, 900);
            this.Controls.Add(this.panelInhalt);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.menuStripHauptmenü);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripHauptmenü;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FIBU Light";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Header.ResumeLayout(false);
            this.panelHeaderOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.menuStripHauptmenü.ResumeLayout(false);
            this.menuStripHauptmenü.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelBenutzerinformation;
        private System.Windows.Forms.Label labelVerein;
        private System.Windows.Forms.ComboBox comboBoxVerein;
        private System.Windows.Forms.MenuStrip menuStripHauptmenü;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFormulare;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCockpit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBuchungserfassung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBuchungsjournal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKassabuch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEinnahmenAusgabenRechnung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPeriodensperre;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBenutzerverwaltung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMandantenstamm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDatenbankkonfiguration;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKennwort;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProgramminformation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProjektplaner;
        private System.Windows.Forms.Panel panelInhalt;
    }
}
