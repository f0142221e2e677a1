using System;

namespace FIBU_Light
{
    partial class Datenbankkonfiguration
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
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Datenbankkonfiguration));
            this.TextBoxPasswort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxBenutzername = new System.Windows.Forms.TextBox();
            this.LabelName3 = new System.Windows.Forms.Label();
            this.TextboxDatenbankbezeichnung = new System.Windows.Forms.TextBox();
            this.LabelName2 = new System.Windows.Forms.Label();
            this.TextBoxServerbezeichnung = new System.Windows.Forms.TextBox();
            this.LabelSQLServer = new System.Windows.Forms.Label();
            this.TextBoxMaxAnzahlAuditZeilen = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBoxAbfragetimeout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxBenutzeranlage = new System.Windows.Forms.CheckBox();
            this.Header = new System.Windows.Forms.Panel();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.ButtonVerbindungTesten = new System.Windows.Forms.Button();
            this.ButtonSpeichern = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.Header.SuspendLayout();
            this.panelHeaderOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // TextBoxPasswort
            // 
            this.TextBoxPasswort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxPasswort.Location = new System.Drawing.Point(400, 145);
            this.TextBoxPasswort.Name = "TextBoxPasswort";
            this.TextBoxPasswort.PasswordChar = '*';
            this.TextBoxPasswort.Size = new System.Drawing.Size(196, 22);
            this.TextBoxPasswort.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Passwort:";
            // 
            // TextBoxBenutzername
            // 
            this.TextBoxBenutzername.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxBenutzername.Location = new System.Drawing.Point(400, 117);
            this.TextBoxBenutzername.Name = "TextBoxBenutzername";
            this.TextBoxBenutzername.Size = new System.Drawing.Size(196, 22);
            this.TextBoxBenutzername.TabIndex = 13;
            // 
            // LabelName3
            // 
            this.LabelName3.AutoSize = true;
            this.LabelName3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelName3.Location = new System.Drawing.Point(18, 117);
            this.LabelName3.Name = "LabelName3";
            this.LabelName3.Size = new System.Drawing.Size(56, 13);
            this.LabelName3.TabIndex = 12;
            this.LabelName3.Text = "Benutzer:";
            // 
            // TextboxDatenbankbezeichnung
            // 
            this.TextboxDatenbankbezeichnung.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextboxDatenbankbezeichnung.Location = new System.Drawing.Point(306, 90);
            this.TextboxDatenbankbezeichnung.Name = "TextboxDatenbankbezeichnung";
            this.TextboxDatenbankbezeichnung.Size = new System.Drawing.Size(290, 22);
            this.TextboxDatenbankbezeichnung.TabIndex = 11;
            // 
            // LabelName2
            // 
            this.LabelName2.AutoSize = true;
            this.LabelName2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelName2.Location = new System.Drawing.Point(18, 90);
            this.LabelName2.Name = "LabelName2";
            this.LabelName2.Size = new System.Drawing.Size(134, 13);
            this.LabelName2.TabIndex = 10;
            this.LabelName2.Text = "Datenbankbezeichnung:";
            // 
            // TextBoxServerbezeichnung
            // 
            this.TextBoxServerbezeichnung.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxServerbezeichnung.Location = new System.Drawing.Point(306, 64);
            this.TextBoxServerbezeichnung.Name = "TextBoxServerbezeichnung";
            this.TextBoxServerbezeichnung.Size = new System.Drawing.Size(290, 22);
            this.TextBoxServerbezeichnung.TabIndex = 9;
            // 
            // LabelSQLServer
            // 
            this.LabelSQLServer.AutoSize = true;
            this.LabelSQLServer.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSQLServer.Location = new System.Drawing.Point(18, 64);
            this.LabelSQLServer.Name = "LabelSQLServer";
            this.LabelSQLServer.Size = new System.Drawing.Size(131, 13);
            this.LabelSQLServer.TabIndex = 8;
            this.LabelSQLServer.Text = "SQL-Serverbezeichnung:";
            // 
            // TextBoxMaxAnzahlAuditZeilen
            // 
            this.TextBoxMaxAnzahlAuditZeilen.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxMaxAnzahlAuditZeilen.Location = new System.Drawing.Point(401, 220);
            this.TextBoxMaxAnzahlAuditZeilen.Name = "TextBoxMaxAnzahlAuditZeilen";
            this.TextBoxMaxAnzahlAuditZeilen.Size = new System.Drawing.Size(196, 22);
            this.TextBoxMaxAnzahlAuditZeilen.TabIndex = 19;
            this.TextBoxMaxAnzahlAuditZeilen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(19, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Anzahl der SQL-Audit-Einträge:";
            // 
            // TextBoxAbfragetimeout
            // 
            this.TextBoxAbfragetimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxAbfragetimeout.Location = new System.Drawing.Point(401, 192);
            this.TextBoxAbfragetimeout.Name = "TextBoxAbfragetimeout";
            this.TextBoxAbfragetimeout.Size = new System.Drawing.Size(196, 22);
            this.TextBoxAbfragetimeout.TabIndex = 17;
            this.TextBoxAbfragetimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Abfragetimeout in Sekunden:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Controls.Add(this.checkBoxBenutzeranlage);
            this.panel2.Controls.Add(this.LabelSQLServer);
            this.panel2.Controls.Add(this.TextBoxServerbezeichnung);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.LabelName2);
            this.panel2.Controls.Add(this.TextBoxAbfragetimeout);
            this.panel2.Controls.Add(this.TextboxDatenbankbezeichnung);
            this.panel2.Controls.Add(this.TextBoxPasswort);
            this.panel2.Controls.Add(this.LabelName3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.TextBoxBenutzername);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.TextBoxMaxAnzahlAuditZeilen);
            this.panel2.Location = new System.Drawing.Point(3, 167);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(615, 272);
            this.panel2.TabIndex = 27;
            // 
            // checkBoxBenutzeranlage
            // 
            this.checkBoxBenutzeranlage.AutoSize = true;
            this.checkBoxBenutzeranlage.Checked = true;
            this.checkBoxBenutzeranlage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBenutzeranlage.Location = new System.Drawing.Point(22, 23);
            this.checkBoxBenutzeranlage.Name = "checkBoxBenutzeranlage";
            this.checkBoxBenutzeranlage.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBenutzeranlage.TabIndex = 20;
            this.checkBoxBenutzeranlage.UseVisualStyleBackColor = true;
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
            this.Header.Size = new System.Drawing.Size(622, 130);
            this.Header.TabIndex = 28;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 123);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(620, 5);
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
            this.panelHeaderOben.Size = new System.Drawing.Size(620, 28);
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
            this.labelÜberschrift.Size = new System.Drawing.Size(618, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Datenbank-Konfiguration";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::FIBU_Light.Properties.Resources.logo_bsr_weiss_01;
            this.pictureBoxLogo.Location = new System.Drawing.Point(500, 28);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 95);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 27;
            this.pictureBoxLogo.TabStop = false;
            // 
            // Datenbankkonfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(622, 443);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Datenbankkonfiguration";
            this.ShowInTaskbar = false;
            this.Text = "Datenbankkonfiguration";
            this.Load += new System.EventHandler(this.Datenbankkonfiguration_Load);
            this.Shown += new System.EventHandler(this.Datenbankkonfiguration_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.Header.ResumeLayout(false);
            this.panelHeaderOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TextBox TextBoxPasswort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBoxBenutzername;
        private System.Windows.Forms.Label LabelName3;
        private System.Windows.Forms.TextBox TextboxDatenbankbezeichnung;
        private System.Windows.Forms.Label LabelName2;
        private System.Windows.Forms.TextBox TextBoxServerbezeichnung;
        private System.Windows.Forms.Label LabelSQLServer;
        private System.Windows.Forms.TextBox TextBoxMaxAnzahlAuditZeilen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TextBoxAbfragetimeout;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxBenutzeranlage;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.Button ButtonSchließen;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Button ButtonVerbindungTesten;
        private System.Windows.Forms.Button ButtonSpeichern;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
    }
}
