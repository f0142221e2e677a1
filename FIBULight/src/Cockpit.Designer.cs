namespace FIBU_Light
{
    partial class Cockpit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cockpit));
            this.Header = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.buttonAnleitungÖffnen = new System.Windows.Forms.Button();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonBuchungsjournal = new System.Windows.Forms.Button();
            this.buttonKassabuch = new System.Windows.Forms.Button();
            this.buttonPeriodensperreÖffnen = new System.Windows.Forms.Button();
            this.buttonEinnahmenAusgabenRechnung = new System.Windows.Forms.Button();
            this.buttonEinnahmenAusgabenErfassen = new System.Windows.Forms.Button();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelHeaderOben.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.Black;
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.pictureBoxLogo);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1502, 42);
            this.Header.TabIndex = 34;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Location = new System.Drawing.Point(1380, 35);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 0);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 27;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 35);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(1500, 5);
            this.panelHeaderUnten.TabIndex = 25;
            // 
            // panelHeaderOben
            // 
            this.panelHeaderOben.BackColor = System.Drawing.Color.Black;
            this.panelHeaderOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeaderOben.Controls.Add(this.buttonAnleitungÖffnen);
            this.panelHeaderOben.Controls.Add(this.labelÜberschrift);
            this.panelHeaderOben.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderOben.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderOben.Name = "panelHeaderOben";
            this.panelHeaderOben.Size = new System.Drawing.Size(1500, 35);
            this.panelHeaderOben.TabIndex = 23;
            // 
            // buttonAnleitungÖffnen
            // 
            this.buttonAnleitungÖffnen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnleitungÖffnen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonAnleitungÖffnen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.buttonAnleitungÖffnen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAnleitungÖffnen.Image = global::FIBU_Light.Properties.Resources.dialog_information_3;
            this.buttonAnleitungÖffnen.Location = new System.Drawing.Point(1459, 1);
            this.buttonAnleitungÖffnen.Name = "buttonAnleitungÖffnen";
            this.buttonAnleitungÖffnen.Size = new System.Drawing.Size(37, 30);
            this.buttonAnleitungÖffnen.TabIndex = 24;
            this.buttonAnleitungÖffnen.UseVisualStyleBackColor = false;
            this.buttonAnleitungÖffnen.Click += new System.EventHandler(this.buttonAnleitungÖffnen_Click);
            // 
            // labelÜberschrift
            // 
            this.labelÜberschrift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelÜberschrift.BackColor = System.Drawing.Color.Transparent;
            this.labelÜberschrift.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelÜberschrift.ForeColor = System.Drawing.Color.White;
            this.labelÜberschrift.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelÜberschrift.Location = new System.Drawing.Point(-1, -1);
            this.labelÜberschrift.Name = "labelÜberschrift";
            this.labelÜberschrift.Size = new System.Drawing.Size(1498, 34);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Einnahmen- / Ausgabenrechnung Verein";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonBuchungsjournal);
            this.panel1.Controls.Add(this.buttonKassabuch);
            this.panel1.Controls.Add(this.buttonPeriodensperreÖffnen);
            this.panel1.Controls.Add(this.buttonEinnahmenAusgabenRechnung);
            this.panel1.Controls.Add(this.buttonEinnahmenAusgabenErfassen);
            this.panel1.Location = new System.Drawing.Point(483, 107);
            this.panel1.MinimumSize = new System.Drawing.Size(511, 354);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(511, 481);
            this.panel1.TabIndex = 35;
            // 
            // buttonBuchungsjournal
            // 
            this.buttonBuchungsjournal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBuchungsjournal.BackColor = System.Drawing.Color.DarkGray;
            this.buttonBuchungsjournal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonBuchungsjournal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBuchungsjournal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonBuchungsjournal.ForeColor = System.Drawing.Color.White;
            this.buttonBuchungsjournal.Image = global::FIBU_Light.Properties.Resources.application_x_gnumeric1;
            this.buttonBuchungsjournal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBuchungsjournal.Location = new System.Drawing.Point(26, 378);
            this.buttonBuchungsjournal.Name = "buttonBuchungsjournal";
            this.buttonBuchungsjournal.Size = new System.Drawing.Size(459, 84);
            this.buttonBuchungsjournal.TabIndex = 35;
            this.buttonBuchungsjournal.Text = "Buchungsjournal";
            this.buttonBuchungsjournal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBuchungsjournal.UseVisualStyleBackColor = false;
            this.buttonBuchungsjournal.Click += new System.EventHandler(this.buttonBuchungsjournal_Click);
            // 
            // buttonKassabuch
            // 
            this.buttonKassabuch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonKassabuch.BackColor = System.Drawing.Color.DarkGray;
            this.buttonKassabuch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonKassabuch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKassabuch.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonKassabuch.ForeColor = System.Drawing.Color.White;
            this.buttonKassabuch.Image = global::FIBU_Light.Properties.Resources.application_vnd_oasis_opendocument_formula;
            this.buttonKassabuch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonKassabuch.Location = new System.Drawing.Point(26, 198);
            this.buttonKassabuch.Name = "buttonKassabuch";
            this.buttonKassabuch.Size = new System.Drawing.Size(459, 84);
            this.buttonKassabuch.TabIndex = 34;
            this.buttonKassabuch.Text = "Kassabuch";
            this.buttonKassabuch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonKassabuch.UseVisualStyleBackColor = false;
            this.buttonKassabuch.Click += new System.EventHandler(this.buttonKassabuch_Click);
            // 
            // buttonPeriodensperreÖffnen
            // 
            this.buttonPeriodensperreÖffnen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPeriodensperreÖffnen.BackColor = System.Drawing.Color.DarkGray;
            this.buttonPeriodensperreÖffnen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonPeriodensperreÖffnen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPeriodensperreÖffnen.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPeriodensperreÖffnen.ForeColor = System.Drawing.Color.White;
            this.buttonPeriodensperreÖffnen.Image = global::FIBU_Light.Properties.Resources.lock_pink;
            this.buttonPeriodensperreÖffnen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPeriodensperreÖffnen.Location = new System.Drawing.Point(26, 18);
            this.buttonPeriodensperreÖffnen.Name = "buttonPeriodensperreÖffnen";
            this.buttonPeriodensperreÖffnen.Size = new System.Drawing.Size(459, 84);
            this.buttonPeriodensperreÖffnen.TabIndex = 33;
            this.buttonPeriodensperreÖffnen.Text = "Periodenabschluß";
            this.buttonPeriodensperreÖffnen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPeriodensperreÖffnen.UseVisualStyleBackColor = false;
            this.buttonPeriodensperreÖffnen.Click += new System.EventHandler(this.buttonPeriodensperreÖffnen_Click);
            // 
            // buttonEinnahmenAusgabenRechnung
            // 
            this.buttonEinnahmenAusgabenRechnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEinnahmenAusgabenRechnung.BackColor = System.Drawing.Color.DarkGray;
            this.buttonEinnahmenAusgabenRechnung.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonEinnahmenAusgabenRechnung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEinnahmenAusgabenRechnung.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonEinnahmenAusgabenRechnung.ForeColor = System.Drawing.Color.White;
            this.buttonEinnahmenAusgabenRechnung.Image = global::FIBU_Light.Properties.Resources.x_office_spreadsheet;
            this.buttonEinnahmenAusgabenRechnung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEinnahmenAusgabenRechnung.Location = new System.Drawing.Point(26, 288);
            this.buttonEinnahmenAusgabenRechnung.Name = "buttonEinnahmenAusgabenRechnung";
            this.buttonEinnahmenAusgabenRechnung.Size = new System.Drawing.Size(459, 84);
            this.buttonEinnahmenAusgabenRechnung.TabIndex = 32;
            this.buttonEinnahmenAusgabenRechnung.Text = "Einnahmen- / Ausgabenrechnung";
            this.buttonEinnahmenAusgabenRechnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEinnahmenAusgabenRechnung.UseVisualStyleBackColor = false;
            this.buttonEinnahmenAusgabenRechnung.Click += new System.EventHandler(this.buttonEinnahmenAusgabenRechnung_Click);
            // 
            // buttonEinnahmenAusgabenErfassen
            // 
            this.buttonEinnahmenAusgabenErfassen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEinnahmenAusgabenErfassen.BackColor = System.Drawing.Color.DarkGray;
            this.buttonEinnahmenAusgabenErfassen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.buttonEinnahmenAusgabenErfassen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEinnahmenAusgabenErfassen.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonEinnahmenAusgabenErfassen.ForeColor = System.Drawing.Color.White;
            this.buttonEinnahmenAusgabenErfassen.Image = global::FIBU_Light.Properties.Resources.gnucash;
            this.buttonEinnahmenAusgabenErfassen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEinnahmenAusgabenErfassen.Location = new System.Drawing.Point(26, 108);
            this.buttonEinnahmenAusgabenErfassen.Name = "buttonEinnahmenAusgabenErfassen";
            this.buttonEinnahmenAusgabenErfassen.Size = new System.Drawing.Size(459, 84);
            this.buttonEinnahmenAusgabenErfassen.TabIndex = 30;
            this.buttonEinnahmenAusgabenErfassen.Text = "Einnahmen und Ausgaben erfassen";
            this.buttonEinnahmenAusgabenErfassen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEinnahmenAusgabenErfassen.UseVisualStyleBackColor = false;
            this.buttonEinnahmenAusgabenErfassen.Click += new System.EventHandler(this.buttonEinnahmenAusgabenErfassen_Click);
            // 
            // Cockpit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1502, 800);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cockpit";
            this.ShowInTaskbar = false;
            this.Text = "Cockpit";
            this.Load += new System.EventHandler(this.Cockpit_Load);
            this.Shown += new System.EventHandler(this.Cockpit_Shown);
            this.Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelHeaderOben.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonEinnahmenAusgabenRechnung;
        private System.Windows.Forms.Button buttonEinnahmenAusgabenErfassen;
        private System.Windows.Forms.Button buttonPeriodensperreÖffnen;
        private System.Windows.Forms.Button buttonKassabuch;
        private System.Windows.Forms.Button buttonAnleitungÖffnen;
        private System.Windows.Forms.Button buttonBuchungsjournal;
    }
}
