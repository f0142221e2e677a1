namespace FIBU_Light
{
    partial class EVTADORMusterFormular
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVTADORMusterFormular));
            this.Header = new System.Windows.Forms.Panel();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.ButtonVerbindungTesten = new System.Windows.Forms.Button();
            this.ButtonSpeichern = new System.Windows.Forms.Button();
            this.Header.SuspendLayout();
            this.panelHeaderOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.pictureBoxLogo);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.ButtonSchließen);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Controls.Add(this.ButtonVerbindungTesten);
            this.Header.Controls.Add(this.ButtonSpeichern);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1308, 130);
            this.Header.TabIndex = 26;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 123);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(1306, 5);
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
            this.panelHeaderOben.Size = new System.Drawing.Size(1306, 28);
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
            this.labelÜberschrift.Size = new System.Drawing.Size(1304, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Musterformular";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::FIBU_Light.Properties.Resources.logo_evtador_weiss_01;
            this.pictureBoxLogo.Location = new System.Drawing.Point(1186, 28);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 95);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 26;
            this.pictureBoxLogo.TabStop = false;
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
            this.ButtonSchließen.Location = new System.Drawing.Point(218, 34);
            this.ButtonSchließen.Name = "ButtonSchließen";
            this.ButtonSchließen.Size = new System.Drawing.Size(102, 84);
            this.ButtonSchließen.TabIndex = 24;
            this.ButtonSchließen.Text = "beenden";
            this.ButtonSchließen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonSchließen.UseVisualStyleBackColor = false;
            this.ButtonSchließen.Click += new System.EventHandler(this.ButtonSchließen_Click);
            // 
            // ButtonVerbindungTesten
            // 
            this.ButtonVerbindungTesten.BackColor = System.Drawing.Color.Transparent;
            this.ButtonVerbindungTesten.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ButtonVerbindungTesten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonVerbindungTesten.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonVerbindungTesten.ForeColor = System.Drawing.Color.White;
            this.ButtonVerbindungTesten.Image = global::FIBU_Light.Properties.Resources.view_refresh_3;
            this.ButtonVerbindungTesten.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonVerbindungTesten.Location = new System.Drawing.Point(110, 34);
            this.ButtonVerbindungTesten.Name = "ButtonVerbindungTesten";
            this.ButtonVerbindungTesten.Size = new System.Drawing.Size(102, 84);
            this.ButtonVerbindungTesten.TabIndex = 21;
            this.ButtonVerbindungTesten.Text = "Verbindung testen";
            this.ButtonVerbindungTesten.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonVerbindungTesten.UseVisualStyleBackColor = false;
            this.ButtonVerbindungTesten.Click += new System.EventHandler(this.ButtonVerbindungTesten_Click);
            // 
            // ButtonSpeichern
            // 
            this.ButtonSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSpeichern.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ButtonSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonSpeichern.ForeColor = System.Drawing.Color.White;
            this.ButtonSpeichern.Image = global::FIBU_Light.Properties.Resources.dialog_ok_apply_2;
            this.ButtonSpeichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonSpeichern.Location = new System.Drawing.Point(2, 34);
            this.ButtonSpeichern.Name = "ButtonSpeichern";
            this.ButtonSpeichern.Size = new System.Drawing.Size(102, 84);
            this.ButtonSpeichern.TabIndex = 20;
            this.ButtonSpeichern.Text = "speichern";
            this.ButtonSpeichern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonSpeichern.UseVisualStyleBackColor = false;
            this.ButtonSpeichern.Click += new System.EventHandler(this.ButtonSpeichern_Click);
            // 
            // EVTADORMusterFormular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1308, 547);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EVTADORMusterFormular";
            this.ShowInTaskbar = false;
            this.Text = "EVTADORMusterFormular";
            this.Load += new System.EventHandler(this.EVTADORMusterFormular_Load);
            this.Shown += new System.EventHandler(this.EVTADORMusterFormular_Shown);
            this.Header.ResumeLayout(false);
            this.panelHeaderOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ButtonSpeichern;
        private System.Windows.Forms.Button ButtonVerbindungTesten;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Button ButtonSchließen;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
    }
}
