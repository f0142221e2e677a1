namespace FIBU_Light
{
    partial class Buchungsjournal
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Buchungsjournal));
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.panelPerioden = new System.Windows.Forms.Panel();
            this.checkBoxDezember = new System.Windows.Forms.CheckBox();
            this.checkBoxNovember = new System.Windows.Forms.CheckBox();
            this.checkBoxOktober = new System.Windows.Forms.CheckBox();
            this.checkBoxSeptember = new System.Windows.Forms.CheckBox();
            this.checkBoxAugust = new System.Windows.Forms.CheckBox();
            this.checkBoxJuli = new System.Windows.Forms.CheckBox();
            this.checkBoxJuni = new System.Windows.Forms.CheckBox();
            this.checkBoxMai = new System.Windows.Forms.CheckBox();
            this.checkBoxApril = new System.Windows.Forms.CheckBox();
            this.checkBoxMärz = new System.Windows.Forms.CheckBox();
            this.checkBoxFebruar = new System.Windows.Forms.CheckBox();
            this.checkBoxJänner = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonDrucken = new System.Windows.Forms.Button();
            this.buttonAnzeigeAktualisieren = new System.Windows.Forms.Button();
            this.buttonAllePerioden = new System.Windows.Forms.Button();
            this.buttonKeinePeriode = new System.Windows.Forms.Button();
            this.Header = new System.Windows.Forms.Panel();
            this.dataGridViewAusgabe = new System.Windows.Forms.DataGridView();
            this.panelHeaderOben.SuspendLayout();
            this.panelPerioden.SuspendLayout();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAusgabe)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeaderOben
            // 
            this.panelHeaderOben.BackColor = System.Drawing.Color.Black;
            this.panelHeaderOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeaderOben.Controls.Add(this.labelÜberschrift);
            this.panelHeaderOben.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderOben.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderOben.Name = "panelHeaderOben";
            this.panelHeaderOben.Size = new System.Drawing.Size(1086, 28);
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
            this.labelÜberschrift.Size = new System.Drawing.Size(1084, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Buchungsjournal";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 123);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(1086, 5);
            this.panelHeaderUnten.TabIndex = 25;
            // 
            // panelPerioden
            // 
            this.panelPerioden.BackColor = System.Drawing.Color.White;
            this.panelPerioden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPerioden.Controls.Add(this.checkBoxDezember);
            this.panelPerioden.Controls.Add(this.checkBoxNovember);
            this.panelPerioden.Controls.Add(this.checkBoxOktober);
            this.panelPerioden.Controls.Add(this.checkBoxSeptember);
            this.panelPerioden.Controls.Add(this.checkBoxAugust);
            this.panelPerioden.Controls.Add(this.checkBoxJuli);
            this.panelPerioden.Controls.Add(this.checkBoxJuni);
            this.panelPerioden.Controls.Add(this.checkBoxMai);
            this.panelPerioden.Controls.Add(this.checkBoxApril);
            this.panelPerioden.Controls.Add(this.checkBoxMärz);
            this.panelPerioden.Controls.Add(this.checkBoxFebruar);
            this.panelPerioden.Controls.Add(this.checkBoxJänner);
            this.panelPerioden.Location = new System.Drawing.Point(3, 34);
            this.panelPerioden.Name = "panelPerioden";
            this.panelPerioden.Size = new System.Drawing.Size(326, 76);
            this.panelPerioden.TabIndex = 40;
            // 
            // checkBoxDezember
            // 
            this.checkBoxDezember.AutoSize = true;
            this.checkBoxDezember.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxDezember.Location = new System.Drawing.Point(243, 50);
            this.checkBoxDezember.Name = "checkBoxDezember";
            this.checkBoxDezember.Size = new System.Drawing.Size(77, 17);
            this.checkBoxDezember.TabIndex = 11;
            this.checkBoxDezember.Text = "Dezember";
            this.checkBoxDezember.UseVisualStyleBackColor = true;
            // 
            // checkBoxNovember
            // 
            this.checkBoxNovember.AutoSize = true;
            this.checkBoxNovember.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxNovember.Location = new System.Drawing.Point(243, 28);
            this.checkBoxNovember.Name = "checkBoxNovember";
            this.checkBoxNovember.Size = new System.Drawing.Size(78, 17);
            this.checkBoxNovember.TabIndex = 10;
            this.checkBoxNovember.Text = "November";
            this.checkBoxNovember.UseVisualStyleBackColor = true;
            // 
            // checkBoxOktober
            // 
            this.checkBoxOktober.AutoSize = true;
            this.checkBoxOktober.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxOktober.Location = new System.Drawing.Point(243, 6);
            this.checkBoxOktober.Name = "checkBoxOktober";
            this.checkBoxOktober.Size = new System.Drawing.Size(69, 17);
            this.checkBoxOktober.TabIndex = 9;
            this.checkBoxOktober.Text = "Oktober";
            this.checkBoxOktober.UseVisualStyleBackColor = true;
            // 
            // checkBoxSeptember
            // 
            this.checkBoxSeptember.AutoSize = true;
            this.checkBoxSeptember.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxSeptember.Location = new System.Drawing.Point(159, 50);
            this.checkBoxSeptember.Name = "checkBoxSeptember";
            this.checkBoxSeptember.Size = new System.Drawing.Size(81, 17);
            this.checkBoxSeptember.TabIndex = 8;
            this.checkBoxSeptember.Text = "September";
            this.checkBoxSeptember.UseVisualStyleBackColor = true;
            // 
            // checkBoxAugust
            // 
            this.checkBoxAugust.AutoSize = true;
            this.checkBoxAugust.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxAugust.Location = new System.Drawing.Point(159, 28);
            this.checkBoxAugust.Name = "checkBoxAugust";
            this.checkBoxAugust.Size = new System.Drawing.Size(63, 17);
            this.checkBoxAugust.TabIndex = 7;
            this.checkBoxAugust.Text = "August";
            this.checkBoxAugust.UseVisualStyleBackColor = true;
            // 
            // checkBoxJuli
            // 
            this.checkBoxJuli.AutoSize = true;
            this.checkBoxJuli.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxJuli.Location = new System.Drawing.Point(159, 6);
            this.checkBoxJuli.Name = "checkBoxJuli";
            this.checkBoxJuli.Size = new System.Drawing.Size(43, 17);
            this.checkBoxJuli.TabIndex = 6;
            this.checkBoxJuli.Text = "Juli";
            this.checkBoxJuli.UseVisualStyleBackColor = true;
            // 
            // checkBoxJuni
            // 
            this.checkBoxJuni.AutoSize = true;
            this.checkBoxJuni.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxJuni.Location = new System.Drawing.Point(85, 50);
            this.checkBoxJuni.Name = "checkBoxJuni";
            this.checkBoxJuni.Size = new System.Drawing.Size(47, 17);
            this.checkBoxJuni.TabIndex = 5;
            this.checkBoxJuni.Text = "Juni";
            this.checkBoxJuni.UseVisualStyleBackColor = true;
            // 
            // checkBoxMai
            // 
            this.checkBoxMai.AutoSize = true;
            this.checkBoxMai.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxMai.Location = new System.Drawing.Point(85, 28);
            this.checkBoxMai.Name = "checkBoxMai";
            this.checkBoxMai.Size = new System.Drawing.Size(45, 17);
            this.checkBoxMai.TabIndex = 4;
            this.checkBoxMai.Text = "Mai";
            this.checkBoxMai.UseVisualStyleBackColor = true;
            // 
            // checkBoxApril
            // 
            this.checkBoxApril.AutoSize = true;
            this.checkBoxApril.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxApril.Location = new System.Drawing.Point(85, 6);
            this.checkBoxApril.Name = "checkBoxApril";
            this.checkBoxApril.Size = new System.Drawing.Size(50, 17);
            this.checkBoxApril.TabIndex = 3;
            this.checkBoxApril.Text = "April";
            this.checkBoxApril.UseVisualStyleBackColor = true;
            // 
            // checkBoxMärz
            // 
            this.checkBoxMärz.AutoSize = true;
            this.checkBoxMärz.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxMärz.Location = new System.Drawing.Point(3, 50);
            this.checkBoxMärz.Name = "checkBoxMärz";
            this.checkBoxMärz.Size = new System.Drawing.Size(51, 17);
            this.checkBoxMärz.TabIndex = 2;
            this.checkBoxMärz.Text = "März";
            this.checkBoxMärz.UseVisualStyleBackColor = true;
            // 
            // checkBoxFebruar
            // 
            this.checkBoxFebruar.AutoSize = true;
            this.checkBoxFebruar.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxFebruar.Location = new System.Drawing.Point(3, 28);
            this.checkBoxFebruar.Name = "checkBoxFebruar";
            this.checkBoxFebruar.Size = new System.Drawing.Size(66, 17);
            this.checkBoxFebruar.TabIndex = 1;
            this.checkBoxFebruar.Text = "Februar";
            this.checkBoxFebruar.UseVisualStyleBackColor = true;
            // 
            // checkBoxJänner
            // 
            this.checkBoxJänner.AutoSize = true;
            this.checkBoxJänner.Checked = true;
            this.checkBoxJänner.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJänner.ForeColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.checkBoxJänner.Location = new System.Drawing.Point(3, 6);
            this.checkBoxJänner.Name = "checkBoxJänner";
            this.checkBoxJänner.Size = new System.Drawing.Size(60, 17);
            this.checkBoxJänner.TabIndex = 0;
            this.checkBoxJänner.Text = "Jänner";
            this.checkBoxJänner.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Image = global::FIBU_Light.Properties.Resources.system_exit;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(987, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 48);
            this.button1.TabIndex = 43;
            this.button1.Text = "beenden";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonDrucken
            // 
            this.buttonDrucken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDrucken.BackColor = System.Drawing.Color.Transparent;
            this.buttonDrucken.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonDrucken.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDrucken.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonDrucken.ForeColor = System.Drawing.Color.White;
            this.buttonDrucken.Image = global::FIBU_Light.Properties.Resources.printer_6;
            this.buttonDrucken.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDrucken.Location = new System.Drawing.Point(889, 34);
            this.buttonDrucken.Name = "buttonDrucken";
            this.buttonDrucken.Size = new System.Drawing.Size(92, 48);
            this.buttonDrucken.TabIndex = 44;
            this.buttonDrucken.Text = "drucken";
            this.buttonDrucken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDrucken.UseVisualStyleBackColor = false;
            this.buttonDrucken.Click += new System.EventHandler(this.buttonDrucken_Click);
            // 
            // buttonAnzeigeAktualisieren
            // 
            this.buttonAnzeigeAktualisieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnzeigeAktualisieren.BackColor = System.Drawing.Color.Transparent;
            this.buttonAnzeigeAktualisieren.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonAnzeigeAktualisieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAnzeigeAktualisieren.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonAnzeigeAktualisieren.ForeColor = System.Drawing.Color.White;
            this.buttonAnzeigeAktualisieren.Image = global::FIBU_Light.Properties.Resources.view_refresh_31;
            this.buttonAnzeigeAktualisieren.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAnzeigeAktualisieren.Location = new System.Drawing.Point(889, 88);
            this.buttonAnzeigeAktualisieren.Name = "buttonAnzeigeAktualisieren";
            this.buttonAnzeigeAktualisieren.Size = new System.Drawing.Size(193, 25);
            this.buttonAnzeigeAktualisieren.TabIndex = 45;
            this.buttonAnzeigeAktualisieren.Text = "Anzeige aktualisieren";
            this.buttonAnzeigeAktualisieren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnzeigeAktualisieren.UseVisualStyleBackColor = false;
            this.buttonAnzeigeAktualisieren.Click += new System.EventHandler(this.buttonAnzeigeAktualisieren_Click);
            // 
            // buttonAllePerioden
            // 
            this.buttonAllePerioden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAllePerioden.BackColor = System.Drawing.Color.Transparent;
            this.buttonAllePerioden.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonAllePerioden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAllePerioden.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonAllePerioden.ForeColor = System.Drawing.Color.White;
            this.buttonAllePerioden.Image = global::FIBU_Light.Properties.Resources.checkbox1;
            this.buttonAllePerioden.Location = new System.Drawing.Point(335, 34);
            this.buttonAllePerioden.Name = "buttonAllePerioden";
            this.buttonAllePerioden.Size = new System.Drawing.Size(26, 25);
            this.buttonAllePerioden.TabIndex = 46;
            this.buttonAllePerioden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAllePerioden.UseVisualStyleBackColor = false;
            this.buttonAllePerioden.Click += new System.EventHandler(this.buttonAllePerioden_Click);
            // 
            // buttonKeinePeriode
            // 
            this.buttonKeinePeriode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonKeinePeriode.BackColor = System.Drawing.Color.Transparent;
            this.buttonKeinePeriode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonKeinePeriode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKeinePeriode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonKeinePeriode.ForeColor = System.Drawing.Color.White;
            this.buttonKeinePeriode.Image = global::FIBU_Light.Properties.Resources.edit_delete_5;
            this.buttonKeinePeriode.Location = new System.Drawing.Point(335, 85);
            this.buttonKeinePeriode.Name = "buttonKeinePeriode";
            this.buttonKeinePeriode.Size = new System.Drawing.Size(26, 25);
            this.buttonKeinePeriode.TabIndex = 47;
            this.buttonKeinePeriode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonKeinePeriode.UseVisualStyleBackColor = false;
            this.buttonKeinePeriode.Click += new System.EventHandler(this.buttonKeinePeriode_Click);
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(153, 25, 20);
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.buttonKeinePeriode);
            this.Header.Controls.Add(this.buttonAllePerioden);
            this.Header.Controls.Add(this.buttonAnzeigeAktualisieren);
            this.Header.Controls.Add(this.buttonDrucken);
            this.Header.Controls.Add(this.button1);
            this.Header.Controls.Add(this.panelPerioden);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1088, 130);
            this.Header.TabIndex = 26;
            // 
            // dataGridViewAusgabe
            // 
            this.dataGridViewAusgabe.AllowUserToAddRows = false;
            this.dataGridViewAusgabe.AllowUserToDeleteRows = false;
            this.dataGridViewAusgabe.AllowUserToResizeColumns = false;
            this.dataGridViewAusgabe.AllowUserToResizeRows = false;
            this.dataGridViewAusgabe.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewAusgabe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewAusgabe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAusgabe.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAusgabe.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAusgabe.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dataGridViewAusgabe.Location = new System.Drawing.Point(0, 130);
            this.dataGridViewAusgabe.Name = "dataGridViewAusgabe";
            this.dataGridViewAusgabe.ReadOnly = true;
            this.dataGridViewAusgabe.RowHeadersVisible = false;
            this.dataGridViewAusgabe.Size = new System.Drawing.Size(1088, 562);
            this.dataGridViewAusgabe.TabIndex = 29;
            // 
            // Buchungsjournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(1088, 692);
            this.Controls.Add(this.dataGridViewAusgabe);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Buchungsjournal";
            this.ShowInTaskbar = false;
            this.Text = "Buchungsjournal";
            this.Load += new System.EventHandler(this.Buchungsjournal_Load);
            this.Shown += new System.EventHandler(this.Buchungsjournal_Shown);
            this.panelHeaderOben.ResumeLayout(false);
            this.panelPerioden.ResumeLayout(false);
            this.panelPerioden.PerformLayout();
            this.Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAusgabe)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.Panel panelPerioden;
        private System.Windows.Forms.CheckBox checkBoxDezember;
        private System.Windows.Forms.CheckBox checkBoxNovember;
        private System.Windows.Forms.CheckBox checkBoxOktober;
        private System.Windows.Forms.CheckBox checkBoxSeptember;
        private System.Windows.Forms.CheckBox checkBoxAugust;
        private System.Windows.Forms.CheckBox checkBoxJuli;
        private System.Windows.Forms.CheckBox checkBoxJuni;
        private System.Windows.Forms.CheckBox checkBoxMai;
        private System.Windows.Forms.CheckBox checkBoxApril;
        private System.Windows.Forms.CheckBox checkBoxMärz;
        private System.Windows.Forms.CheckBox checkBoxFebruar;
        private System.Windows.Forms.CheckBox checkBoxJänner;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonDrucken;
        private System.Windows.Forms.Button buttonAnzeigeAktualisieren;
        private System.Windows.Forms.Button buttonAllePerioden;
        private System.Windows.Forms.Button buttonKeinePeriode;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.DataGridView dataGridViewAusgabe;
    }
}
