namespace FIBU_Light
{
    partial class Login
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.Header = new System.Windows.Forms.Panel();
            this.textBoxPasswort = new System.Windows.Forms.TextBox();
            this.textBoxBenutzername = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.ButtonSpeichern = new System.Windows.Forms.Button();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelHeaderOben.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.textBoxPasswort);
            this.Header.Controls.Add(this.textBoxBenutzername);
            this.Header.Controls.Add(this.label2);
            this.Header.Controls.Add(this.label1);
            this.Header.Controls.Add(this.pictureBoxLogo);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.ButtonSchließen);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Controls.Add(this.ButtonSpeichern);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(675, 158);
            this.Header.TabIndex = 26;
            // 
            // textBoxPasswort
            // 
            this.textBoxPasswort.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.textBoxPasswort.Location = new System.Drawing.Point(168, 99);
            this.textBoxPasswort.Name = "textBoxPasswort";
            this.textBoxPasswort.Size = new System.Drawing.Size(247, 27);
            this.textBoxPasswort.TabIndex = 31;
            this.textBoxPasswort.UseSystemPasswordChar = true;
            // 
            // textBoxBenutzername
            // 
            this.textBoxBenutzername.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.textBoxBenutzername.Location = new System.Drawing.Point(168, 46);
            this.textBoxBenutzername.Name = "textBoxBenutzername";
            this.textBoxBenutzername.Size = new System.Drawing.Size(247, 27);
            this.textBoxBenutzername.TabIndex = 30;
            this.textBoxBenutzername.Leave += new System.EventHandler(this.textBoxBenutzername_Leave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Image = global::FIBU_Light.Properties.Resources.kgpg_key3;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(11, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 29);
            this.label2.TabIndex = 29;
            this.label2.Text = "Passwort:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Image = global::FIBU_Light.Properties.Resources.system_users_42;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(11, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 29);
            this.label1.TabIndex = 28;
            this.label1.Text = "Benutzername:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::FIBU_Light.Properties.Resources.logo_bsr_weiss_01;
            this.pictureBoxLogo.Location = new System.Drawing.Point(553, 28);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 123);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 26;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 151);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(673, 5);
            this.panelHeaderUnten.TabIndex = 25;
            // 
            // ButtonSchließen
            // 
            this.ButtonSchließen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSchließen.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSchließen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonSchließen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ButtonSchließen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSchließen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonSchließen.ForeColor = System.Drawing.Color.White;
            this.ButtonSchließen.Image = global::FIBU_Light.Properties.Resources.system_exit1;
            this.ButtonSchließen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSchließen.Location = new System.Drawing.Point(421, 89);
            this.ButtonSchließen.Name = "ButtonSchließen";
            this.ButtonSchließen.Size = new System.Drawing.Size(125, 49);
            this.ButtonSchließen.TabIndex = 24;
            this.ButtonSchließen.Text = "beenden";
            this.ButtonSchließen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonSchließen.UseVisualStyleBackColor = false;
            this.ButtonSchließen.Click += new System.EventHandler(this.ButtonSchließen_Click);
            // 
            // panelHeaderOben
            // 
            this.panelHeaderOben.BackColor = System.Drawing.Color.Black;
            this.panelHeaderOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeaderOben.Controls.Add(this.labelÜberschrift);
            this.panelHeaderOben.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderOben.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderOben.Name = "panelHeaderOben";
            this.panelHeaderOben.Size = new System.Drawing.Size(673, 28);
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
            this.labelÜberschrift.Size = new System.Drawing.Size(671, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Login";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ButtonSpeichern
            // 
            this.ButtonSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSpeichern.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ButtonSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonSpeichern.ForeColor = System.Drawing.Color.White;
            this.ButtonSpeichern.Image = global::FIBU_Light.Properties.Resources.dialog_ok_apply_2;
            this.ButtonSpeichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSpeichern.Location = new System.Drawing.Point(421, 34);
            this.ButtonSpeichern.Name = "ButtonSpeichern";
            this.ButtonSpeichern.Size = new System.Drawing.Size(125, 49);
            this.ButtonSpeichern.TabIndex = 20;
            this.ButtonSpeichern.Text = "anmelden";
            this.ButtonSpeichern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonSpeichern.UseVisualStyleBackColor = false;
            this.ButtonSpeichern.Click += new System.EventHandler(this.ButtonSpeichern_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.ButtonSpeichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.ButtonSchließen;
            this.ClientSize = new System.Drawing.Size(675, 160);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Login_FormClosed);
            this.Load += new System.EventHandler(this.Login_Load);
            this.Shown += new System.EventHandler(this.Login_Shown);
            this.Header.ResumeLayout(false);
            this.Header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelHeaderOben.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ButtonSpeichern;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Button ButtonSchließen;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPasswort;
        private System.Windows.Forms.TextBox textBoxBenutzername;
    }
}
