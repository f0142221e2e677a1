namespace FIBU_Light
{
    partial class Buchungserfassung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Buchungserfassung));
            this.Header = new System.Windows.Forms.Panel();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.ButtonSpeichern = new System.Windows.Forms.Button();
            this.panelBuchung = new System.Windows.Forms.Panel();
            this.labelBuchungsdatum = new System.Windows.Forms.Label();
            this.dateTimePickerBuchungsdatum = new System.Windows.Forms.DateTimePicker();
            this.labelZahlungsmittelkonto = new System.Windows.Forms.Label();
            this.comboBoxZahlungsmittelkonto = new System.Windows.Forms.ComboBox();
            this.labelGegenkonto = new System.Windows.Forms.Label();
            this.comboBoxGegenkonto = new System.Windows.Forms.ComboBox();
            this.labelBetrag = new System.Windows.Forms.Label();
            this.textBoxBetrag = new System.Windows.Forms.TextBox();
            this.labelBelegnummer = new System.Windows.Forms.Label();
            this.textBoxBelegnummer = new System.Windows.Forms.TextBox();
            this.labelBuchungstext = new System.Windows.Forms.Label();
            this.textBoxBuchungstext = new System.Windows.Forms.TextBox();
            this.Header.SuspendLayout();
            this.panelBuchung.SuspendLayout();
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
            this.labelÜberschrift.Text = "Einnahmen und Ausgaben erfassen";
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
            this.ButtonSchließen.Location = new System.Drawing.Point(110, 34);
            this.ButtonSchließen.Name = "ButtonSchließen";
            this.ButtonSchließen.Size = new System.Drawing.Size(102, 84);
            this.ButtonSchließen.TabIndex = 24;
            this.ButtonSchließen.Text = "beenden";
            this.ButtonSchließen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonSchließen.UseVisualStyleBackColor = false;
            this.ButtonSchließen.Click += new System.EventHandler(this.ButtonSchließen_Click);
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
            // panelBuchung
            // 
            this.panelBuchung.BackColor = System.Drawing.Color.DarkGray;
            this.panelBuchung.Controls.Add(this.labelBuchungsdatum);
            this.panelBuchung.Controls.Add(this.dateTimePickerBuchungsdatum);
            this.panelBuchung.Controls.Add(this.labelZahlungsmittelkonto);
            this.panelBuchung.Controls.Add(this.comboBoxZahlungsmittelkonto);
            this.panelBuchung.Controls.Add(this.labelGegenkonto);
            this.panelBuchung.Controls.Add(this.comboBoxGegenkonto);
            this.panelBuchung.Controls.Add(this.labelBetrag);
            this.panelBuchung.Controls.Add(this.textBoxBetrag);
            this.panelBuchung.Controls.Add(this.labelBelegnummer);
            this.panelBuchung.Controls.Add(this.textBoxBelegnummer);
            this.panelBuchung.Controls.Add(this.labelBuchungstext);
            this.panelBuchung.Controls.Add(this.textBoxBuchungstext);
            this.panelBuchung.Location = new System.Drawing.Point(12, 150);
            this.panelBuchung.Name = "panelBuchung";
            this.panelBuchung.Size = new System.Drawing.Size(620, 240);
            this.panelBuchung.TabIndex = 27;
            // 
            // labelBuchungsdatum
            // 
            this.labelBuchungsdatum.Location = new System.Drawing.Point(15, 20);
            this.labelBuchungsdatum.Name = "labelBuchungsdatum";
            this.labelBuchungsdatum.Size = new System.Drawing.Size(200, 20);
            this.labelBuchungsdatum.Text = "Buchungsdatum:";
            // 
            // dateTimePickerBuchungsdatum
            // 
            this.dateTimePickerBuchungsdatum.Location = new System.Drawing.Point(220, 17);
            this.dateTimePickerBuchungsdatum.Name = "dateTimePickerBuchungsdatum";
            this.dateTimePickerBuchungsdatum.Size = new System.Drawing.Size(160, 23);
            this.dateTimePickerBuchungsdatum.TabIndex = 0;
            this.dateTimePickerBuchungsdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // labelZahlungsmittelkonto
            // 
            this.labelZahlungsmittelkonto.Location = new System.Drawing.Point(15, 55);
            this.labelZahlungsmittelkonto.Name = "labelZahlungsmittelkonto";
            this.labelZahlungsmittelkonto.Size = new System.Drawing.Size(200, 20);
            this.labelZahlungsmittelkonto.Text = "Zahlungsmittelkonto (Kassa, Bank):";
            // 
            // comboBoxZahlungsmittelkonto
            // 
            this.comboBoxZahlungsmittelkonto.Location = new System.Drawing.Point(220, 52);
            this.comboBoxZahlungsmittelkonto.Name = "comboBoxZahlungsmittelkonto";
            this.comboBoxZahlungsmittelkonto.Size = new System.Drawing.Size(380, 23);
            this.comboBoxZahlungsmittelkonto.TabIndex = 1;
            this.comboBoxZahlungsmittelkonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelGegenkonto
            // 
            this.labelGegenkonto.Location = new System.Drawing.Point(15, 90);
            this.labelGegenkonto.Name = "labelGegenkonto";
            this.labelGegenkonto.Size = new System.Drawing.Size(200, 20);
            this.labelGegenkonto.Text = "Gegenkonto:";
            // 
            // comboBoxGegenkonto
            // 
            this.comboBoxGegenkonto.Location = new System.Drawing.Point(220, 87);
            this.comboBoxGegenkonto.Name = "comboBoxGegenkonto";
            this.comboBoxGegenkonto.Size = new System.Drawing.Size(380, 23);
            this.comboBoxGegenkonto.TabIndex = 2;
            this.comboBoxGegenkonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelBetrag
            // 
            this.labelBetrag.Location = new System.Drawing.Point(15, 125);
            this.labelBetrag.Name = "labelBetrag";
            this.labelBetrag.Size = new System.Drawing.Size(200, 20);
            this.labelBetrag.Text = "Betrag:";
            // 
            // textBoxBetrag
            // 
            this.textBoxBetrag.Location = new System.Drawing.Point(220, 122);
            this.textBoxBetrag.Name = "textBoxBetrag";
            this.textBoxBetrag.Size = new System.Drawing.Size(160, 23);
            this.textBoxBetrag.TabIndex = 3;
            // 
            // labelBelegnummer
            // 
            this.labelBelegnummer.Location = new System.Drawing.Point(15, 160);
            this.labelBelegnummer.Name = "labelBelegnummer";
            this.labelBelegnummer.Size = new System.Drawing.Size(200, 20);
            this.labelBelegnummer.Text = "Belegnummer:";
            // 
            // textBoxBelegnummer
            // 
            this.textBoxBelegnummer.Location = new System.Drawing.Point(220, 157);
            this.textBoxBelegnummer.Name = "textBoxBelegnummer";
            this.textBoxBelegnummer.Size = new System.Drawing.Size(160, 23);
            this.textBoxBelegnummer.TabIndex = 4;
            // 
            // labelBuchungstext
            // 
            this.labelBuchungstext.Location = new System.Drawing.Point(15, 195);
            this.labelBuchungstext.Name = "labelBuchungstext";
            this.labelBuchungstext.Size = new System.Drawing.Size(200, 20);
            this.labelBuchungstext.Text = "Buchungstext:";
            // 
            // textBoxBuchungstext
            // 
            this.textBoxBuchungstext.Location = new System.Drawing.Point(220, 192);
            this.textBoxBuchungstext.Name = "textBoxBuchungstext";
            this.textBoxBuchungstext.Size = new System.Drawing.Size(380, 23);
            this.textBoxBuchungstext.TabIndex = 5;
            this.comboBoxZahlungsmittelkonto.SelectedIndexChanged += new System.EventHandler(this.comboBoxZahlungsmittelkonto_SelectedIndexChanged);
            // 
            // Buchungserfassung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1308, 547);
            this.Controls.Add(this.panelBuchung);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Buchungserfassung";
            this.ShowInTaskbar = false;
            this.Text = "Einnahmen und Ausgaben erfassen";
            this.Shown += new System.EventHandler(this.Buchungserfassung_Shown);
            this.Header.ResumeLayout(false);
            this.panelBuchung.ResumeLayout(false);
            this.panelBuchung.PerformLayout();
            this.panelHeaderOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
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
        private System.Windows.Forms.Panel panelBuchung;
        private System.Windows.Forms.Label labelBuchungsdatum;
        private System.Windows.Forms.DateTimePicker dateTimePickerBuchungsdatum;
        private System.Windows.Forms.Label labelZahlungsmittelkonto;
        private System.Windows.Forms.ComboBox comboBoxZahlungsmittelkonto;
        private System.Windows.Forms.Label labelGegenkonto;
        private System.Windows.Forms.ComboBox comboBoxGegenkonto;
        private System.Windows.Forms.Label labelBetrag;
        private System.Windows.Forms.TextBox textBoxBetrag;
        private System.Windows.Forms.Label labelBelegnummer;
        private System.Windows.Forms.TextBox textBoxBelegnummer;
        private System.Windows.Forms.Label labelBuchungstext;
        private System.Windows.Forms.TextBox textBoxBuchungstext;
    }
}
