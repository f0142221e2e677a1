namespace FIBU_Light
{
    partial class Kassabuch
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelÜberschrift;
        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Panel panelHeaderOben;
        private System.Windows.Forms.Button ButtonSchließen;
        private System.Windows.Forms.Panel panelHeaderUnten;
        private System.Windows.Forms.DataGridView dataGridViewAusgabe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxZK;
        private System.Windows.Forms.Button buttonDrucken;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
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
        private System.Windows.Forms.Button buttonAnzeigeAktualisieren;
        private System.Windows.Forms.Button buttonAllePerioden;
        private System.Windows.Forms.Button buttonKeinePeriode;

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kassabuch));
            this.Header = new System.Windows.Forms.Panel();
            this.buttonKeinePeriode = new System.Windows.Forms.Button();
            this.buttonAllePerioden = new System.Windows.Forms.Button();
            this.buttonAnzeigeAktualisieren = new System.Windows.Forms.Button();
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
            this.buttonDrucken = new System.Windows.Forms.Button();
            this.comboBoxZK = new System.Windows.Forms.ComboBox();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewAusgabe = new System.Windows.Forms.DataGridView();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.Header.SuspendLayout();
            this.panelPerioden.SuspendLayout();
            this.panelHeaderOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAusgabe)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header.Controls.Add(this.buttonKeinePeriode);
            this.Header.Controls.Add(this.buttonAllePerioden);
            this.Header.Controls.Add(this.buttonAnzeigeAktualisieren);
            this.Header.Controls.Add(this.panelPerioden);
            this.Header.Controls.Add(this.buttonDrucken);
            this.Header.Controls.Add(this.comboBoxZK);
            this.Header.Controls.Add(this.panelHeaderUnten);
            this.Header.Controls.Add(this.ButtonSchließen);
            this.Header.Controls.Add(this.panelHeaderOben);
            this.Header.Controls.Add(this.label2);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1134, 121);
            this.Header.TabIndex = 26;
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
            this.buttonKeinePeriode.Location = new System.Drawing.Point(872, 83);
            this.buttonKeinePeriode.Name = "buttonKeinePeriode";
            this.buttonKeinePeriode.Size = new System.Drawing.Size(26, 25);
            this.buttonKeinePeriode.TabIndex = 42;
            this.buttonKeinePeriode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonKeinePeriode.UseVisualStyleBackColor = false;
            this.buttonKeinePeriode.Click += new System.EventHandler(this.buttonKeinePeriode_Click);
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
            this.buttonAllePerioden.Location = new System.Drawing.Point(872, 32);
            this.buttonAllePerioden.Name = "buttonAllePerioden";
            this.buttonAllePerioden.Size = new System.Drawing.Size(26, 25);
            this.buttonAllePerioden.TabIndex = 41;
            this.buttonAllePerioden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAllePerioden.UseVisualStyleBackColor = false;
            this.buttonAllePerioden.Click += new System.EventHandler(this.buttonAllePerioden_Click);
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
            this.buttonAnzeigeAktualisieren.Location = new System.Drawing.Point(936, 86);
            this.buttonAnzeigeAktualisieren.Name = "buttonAnzeigeAktualisieren";
            this.buttonAnzeigeAktualisieren.Size = new System.Drawing.Size(193, 25);
            this.buttonAnzeigeAktualisieren.TabIndex = 40;
            this.buttonAnzeigeAktualisieren.Text = "Anzeige aktualisieren";
            this.buttonAnzeigeAktualisieren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnzeigeAktualisieren.UseVisualStyleBackColor = false;
            this.buttonAnzeigeAktualisieren.Click += new System.EventHandler(this.buttonAnzeigeAktualisieren_Click);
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
            this.panelPerioden.Location = new System.Drawing.Point(545, 32);
            this.panelPerioden.Name = "panelPerioden";
            this.panelPerioden.Size = new System.Drawing.Size(326, 76);
            this.panelPerioden.TabIndex = 39;
            // 
            // checkBoxDezember
            // 
            this.checkBoxDezember.AutoSize = true;
            this.checkBoxDezember.Checked = true;
            this.checkBoxDezember.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDezember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxNovember.Checked = true;
            this.checkBoxNovember.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNovember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxOktober.Checked = true;
            this.checkBoxOktober.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOktober.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxSeptember.Checked = true;
            this.checkBoxSeptember.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSeptember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxAugust.Checked = true;
            this.checkBoxAugust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAugust.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxJuli.Checked = true;
            this.checkBoxJuli.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJuli.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxJuni.Checked = true;
            this.checkBoxJuni.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJuni.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxMai.Checked = true;
            this.checkBoxMai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxApril.Checked = true;
            this.checkBoxApril.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxApril.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxMärz.Checked = true;
            this.checkBoxMärz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMärz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxFebruar.Checked = true;
            this.checkBoxFebruar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFebruar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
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
            this.checkBoxJänner.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(25)))), ((int)(((byte)(20)))));
            this.checkBoxJänner.Location = new System.Drawing.Point(3, 6);
            this.checkBoxJänner.Name = "checkBoxJänner";
            this.checkBoxJänner.Size = new System.Drawing.Size(60, 17);
            this.checkBoxJänner.TabIndex = 0;
            this.checkBoxJänner.Text = "Jänner";
            this.checkBoxJänner.UseVisualStyleBackColor = true;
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
            this.buttonDrucken.Location = new System.Drawing.Point(936, 32);
            this.buttonDrucken.Name = "buttonDrucken";
            this.buttonDrucken.Size = new System.Drawing.Size(92, 48);
            this.buttonDrucken.TabIndex = 38;
            this.buttonDrucken.Text = "drucken";
            this.buttonDrucken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDrucken.UseVisualStyleBackColor = false;
            this.buttonDrucken.Click += new System.EventHandler(this.buttonDrucken_Click);
            // 
            // comboBoxZK
            // 
            this.comboBoxZK.BackColor = System.Drawing.Color.White;
            this.comboBoxZK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxZK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxZK.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxZK.ForeColor = System.Drawing.Color.Black;
            this.comboBoxZK.ItemHeight = 25;
            this.comboBoxZK.Location = new System.Drawing.Point(5, 75);
            this.comboBoxZK.Name = "comboBoxZK";
            this.comboBoxZK.Size = new System.Drawing.Size(524, 33);
            this.comboBoxZK.TabIndex = 37;
            this.comboBoxZK.SelectedIndexChanged += new System.EventHandler(this.comboBoxPeriode_SelectedIndexChanged);
            // 
            // panelHeaderUnten
            // 
            this.panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderUnten.Location = new System.Drawing.Point(0, 114);
            this.panelHeaderUnten.Name = "panelHeaderUnten";
            this.panelHeaderUnten.Size = new System.Drawing.Size(1132, 5);
            this.panelHeaderUnten.TabIndex = 25;
            // 
            // ButtonSchließen
            // 
            this.ButtonSchließen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSchließen.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSchließen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ButtonSchließen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSchließen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonSchließen.ForeColor = System.Drawing.Color.White;
            this.ButtonSchließen.Image = global::FIBU_Light.Properties.Resources.system_exit;
            this.ButtonSchließen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSchließen.Location = new System.Drawing.Point(1034, 32);
            this.ButtonSchließen.Name = "ButtonSchließen";
            this.ButtonSchließen.Size = new System.Drawing.Size(95, 48);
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
            this.panelHeaderOben.Size = new System.Drawing.Size(1132, 28);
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
            this.labelÜberschrift.Size = new System.Drawing.Size(1130, 25);
            this.labelÜberschrift.TabIndex = 23;
            this.labelÜberschrift.Text = "Kassabuch";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Image = global::FIBU_Light.Properties.Resources.view_calendar_day_2;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label2.Location = new System.Drawing.Point(3, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(526, 31);
            this.label2.TabIndex = 29;
            this.label2.Text = "Zahlungsmittelkonto";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.dataGridViewAusgabe.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGridViewAusgabe.Location = new System.Drawing.Point(0, 121);
            this.dataGridViewAusgabe.Name = "dataGridViewAusgabe";
            this.dataGridViewAusgabe.ReadOnly = true;
            this.dataGridViewAusgabe.RowHeadersVisible = false;
            this.dataGridViewAusgabe.Size = new System.Drawing.Size(1134, 626);
            this.dataGridViewAusgabe.TabIndex = 28;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // Kassabuch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1134, 747);
            this.Controls.Add(this.dataGridViewAusgabe);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Kassabuch";
            this.ShowInTaskbar = false;
            this.Text = "Einnahmen- / Ausgabenrechnung";
            this.Load += new System.EventHandler(this.Kassabuch_Load);
            this.Shown += new System.EventHandler(this.Kassabuch_Shown);
            this.Header.ResumeLayout(false);
            this.panelPerioden.ResumeLayout(false);
            this.panelPerioden.PerformLayout();
            this.panelHeaderOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAusgabe)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
