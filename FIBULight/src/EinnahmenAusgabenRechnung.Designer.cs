using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace FIBU_Light
{
    public partial class EinnahmenAusgabenRechnung : Form
    {
        /// <summary>
        /// Returns true only when the whole string parses as a decimal; the parsed value itself is
        /// discarded.
        /// </summary>
        public bool Dezimal_Check(string Prüfwert)
        {
            bool erg = false;

            try
            {
                decimal Ergebnis = 0;

                // TryParse follows the current culture, so whether "1,5" or "1.5" is accepted
                // depends on the system locale; null or empty input gives false.
                bool IstDezimal = decimal.TryParse(Prüfwert, out Ergebnis);

                if (IstDezimal)
                {
                    erg = true;
                }
                else
                {
                    erg = false;

                }
            }
            catch (Exception ex)
            {


                MessageBox.Show("Fehler in Check: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return erg;
        }
        #region events und methoden
        private void ButtonSchließen_Click(object sender, EventArgs e)
        {Close();}
        #endregion

        /// <summary>
        /// Reloads only while AusgabeLaden is true, so items or selection can be set while the flag
        /// is false without firing a load for each change.
        /// </summary>
        private void comboBoxPeriode_SelectedIndexChanged(object sender, EventArgs e)
        {if(AusgabeLaden){Ausgabe_Laden();}}


        #region Druck
        private void buttonDrucken_Click(object sender, EventArgs e)
        {
            try
            {
                // A new printer is created on each click, so no settings carry over between
                // prints.
                DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
                // Setting title:
                printer.Title = "Einnahmen- /Ausgabenrechnung";
                // Setting page numbers:
                printer.PageNumbers = true;
                // Page numbers go in the footer, alongside the company text.
                printer.PageNumberInHeader = false;
                // Setting porportional column width:
                printer.PorportionalColumns = true;
                // Setting header cell alignment as Near:
                printer.HeaderCellAlignment = StringAlignment.Near;
                // Setting Footer as some text string:
                printer.Footer = "EVTADOR Software GmbH";
                // Setting Footer spacing:
                printer.FooterSpacing = 15;
                // Setting footer font:
                printer.FooterFont = new Font("Segoe UI", 8);

                // creating print preview:
                printer.PrintDataGridView(this.dataGridViewAusgabe);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Drucken des Dokuments: \r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Draws bmp at the page origin and never sets HasMorePages, so exactly one page is
        /// printed; bmp must be assigned before printing or DrawImage throws.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        { e.Graphics.DrawImage(bmp, 0, 0); }

        #endregion
        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinnahmenAusgabenRechnung));
            Header = new System.Windows.Forms.Panel();
            buttonDrucken = new System.Windows.Forms.Button();
            comboBoxPeriode = new System.Windows.Forms.ComboBox();
            labelPeriodenabschluss = new System.Windows.Forms.Label();
            labelKontrolleur = new System.Windows.Forms.Label();
            panelHeaderUnten = new System.Windows.Forms.Panel();
            ButtonSchließen = new System.Windows.Forms.Button();
            panelHeaderOben = new System.Windows.Forms.Panel();
            labelÜberschrift = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            dataGridViewAusgabe = new System.Windows.Forms.DataGridView();
            printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            Header.SuspendLayout();
            panelHeaderOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewAusgabe)).BeginInit();
            SuspendLayout();
            // 
            // Header
            // 
            Header.BackColor = System.Drawing.Color.FromArgb(153, 25, 20);
            Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Header.Controls.Add(buttonDrucken);
            Header.Controls.Add(comboBoxPeriode);
            Header.Controls.Add(labelPeriodenabschluss);
            Header.Controls.Add(labelKontrolleur);
            Header.Controls.Add(panelHeaderUnten);
            Header.Controls.Add(ButtonSchließen);
            Header.Controls.Add(panelHeaderOben);
            Header.Controls.Add(label2);
            Header.Dock = System.Windows.Forms.DockStyle.Top;
            Header.Location = new System.Drawing.Point(0, 0);
            Header.Name = "Header";
            Header.Size = new System.Drawing.Size(820, 93);
            Header.TabIndex = 26;
            // 
            // buttonDrucken
            // 
            buttonDrucken.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonDrucken.BackColor = System.Drawing.Color.Transparent;
            buttonDrucken.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            buttonDrucken.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonDrucken.Font = new System.Drawing.Font("Segoe UI", 9F);
            buttonDrucken.ForeColor = System.Drawing.Color.White;
            buttonDrucken.Image = Properties.Resources.printer_6;
            buttonDrucken.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonDrucken.Location = new System.Drawing.Point(599, 33);
            buttonDrucken.Name = "buttonDrucken";
            buttonDrucken.Size = new System.Drawing.Size(105, 48);
            buttonDrucken.TabIndex = 38;
            buttonDrucken.Text = "drucken";
            buttonDrucken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonDrucken.UseVisualStyleBackColor = false;
            buttonDrucken.Click += buttonDrucken_Click;
            // 
            // comboBoxPeriode
            // 
            comboBoxPeriode.BackColor = System.Drawing.Color.Black;
            comboBoxPeriode.Cursor = System.Windows.Forms.Cursors.Hand;
            comboBoxPeriode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPeriode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            comboBoxPeriode.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBoxPeriode.ForeColor = System.Drawing.Color.White;
            comboBoxPeriode.ItemHeight = 25;
            comboBoxPeriode.Location = new System.Drawing.Point(143, 40);
            comboBoxPeriode.Name = "comboBoxPeriode";
            comboBoxPeriode.Size = new System.Drawing.Size(255, 33);
            comboBoxPeriode.TabIndex = 37;
            comboBoxPeriode.SelectedIndexChanged += comboBoxPeriode_SelectedIndexChanged;
            // 
            // labelPeriodenabschluss
            // 
            labelPeriodenabschluss.BackColor = System.Drawing.Color.Transparent;
            labelPeriodenabschluss.Font = new System.Drawing.Font("Segoe UI", 9F);
            labelPeriodenabschluss.ForeColor = System.Drawing.Color.White;
            labelPeriodenabschluss.Image = Properties.Resources.dialog_ok_21;
            labelPeriodenabschluss.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            labelPeriodenabschluss.Location = new System.Drawing.Point(404, 36);
            labelPeriodenabschluss.Name = "labelPeriodenabschluss";
            labelPeriodenabschluss.Size = new System.Drawing.Size(151, 20);
            labelPeriodenabschluss.TabIndex = 31;
            labelPeriodenabschluss.Text = "Periodenabschluß:";
            labelPeriodenabschluss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelPeriodenabschluss.Visible = false;
            // 
            // labelKontrolleur
            // 
            labelKontrolleur.BackColor = System.Drawing.Color.Transparent;
            labelKontrolleur.Font = new System.Drawing.Font("Segoe UI", 9F);
            labelKontrolleur.ForeColor = System.Drawing.Color.White;
            labelKontrolleur.Image = Properties.Resources.dialog_close;
            labelKontrolleur.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            labelKontrolleur.Location = new System.Drawing.Point(404, 53);
            labelKontrolleur.Name = "labelKontrolleur";
            labelKontrolleur.Size = new System.Drawing.Size(151, 20);
            labelKontrolleur.TabIndex = 30;
            labelKontrolleur.Text = "Freigabe Kontrolleur:";
            labelKontrolleur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelKontrolleur.Visible = false;
            // 
            // panelHeaderUnten
            // 
            panelHeaderUnten.BackColor = System.Drawing.Color.WhiteSmoke;
            panelHeaderUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelHeaderUnten.Location = new System.Drawing.Point(0, 86);
            panelHeaderUnten.Name = "panelHeaderUnten";
            panelHeaderUnten.Size = new System.Drawing.Size(818, 5);
            panelHeaderUnten.TabIndex = 25;
            // 
            // ButtonSchließen
            // 
            ButtonSchließen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ButtonSchließen.BackColor = System.Drawing.Color.Transparent;
            ButtonSchließen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            ButtonSchließen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ButtonSchließen.Font = new System.Drawing.Font("Segoe UI", 9F);
            ButtonSchließen.ForeColor = System.Drawing.Color.White;
            ButtonSchließen.Image = Properties.Resources.system_exit;
            ButtonSchließen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonSchließen.Location = new System.Drawing.Point(710, 33);
            ButtonSchließen.Name = "ButtonSchließen";
            ButtonSchließen.Size = new System.Drawing.Size(105, 48);
            ButtonSchließen.TabIndex = 24;
            ButtonSchließen.Text = "beenden";
            ButtonSchließen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ButtonSchließen.UseVisualStyleBackColor = false;
            ButtonSchließen.Click += ButtonSchließen_Click;
            // 
            // panelHeaderOben
            // 
            panelHeaderOben.BackColor = System.Drawing.Color.Black;
            panelHeaderOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelHeaderOben.Controls.Add(labelÜberschrift);
            panelHeaderOben.Dock = System.Windows.Forms.DockStyle.Top;
            panelHeaderOben.Location = new System.Drawing.Point(0, 0);
            panelHeaderOben.Name = "panelHeaderOben";
            panelHeaderOben.Size = new System.Drawing.Size(818, 28);
            panelHeaderOben.TabIndex = 23;
            // 
            // labelÜberschrift
            // 
            labelÜberschrift.BackColor = System.Drawing.Color.Transparent;
            labelÜberschrift.Dock = System.Windows.Forms.DockStyle.Top;
            labelÜberschrift.Font = new System.Drawing.Font("Segoe UI", 12F);
            labelÜberschrift.ForeColor = System.Drawing.Color.White;
            labelÜberschrift.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            labelÜberschrift.Location = new System.Drawing.Point(0, 0);
            labelÜberschrift.Name = "labelÜberschrift";
            labelÜberschrift.Size = new System.Drawing.Size(816, 25);
            labelÜberschrift.TabIndex = 23;
            labelÜberschrift.Text = "Einnahmen- / Ausgabenrechnung";
            labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Image = Properties.Resources.view_calendar_day_2;
            label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            label2.Location = new System.Drawing.Point(3, 43);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(134, 30);
            label2.TabIndex = 29;
            label2.Text = "Periode";
            label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dataGridViewAusgabe
            // 
            dataGridViewAusgabe.AllowUserToAddRows = false;
            dataGridViewAusgabe.AllowUserToDeleteRows = false;
            dataGridViewAusgabe.AllowUserToResizeColumns = false;
            dataGridViewAusgabe.AllowUserToResizeRows = false;
            dataGridViewAusgabe.BackgroundColor = System.Drawing.Color.White;
            dataGridViewAusgabe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewAusgabe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewAusgabe.ColumnHeadersVisible = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewAusgabe.DefaultCellStyle = dataGridViewCellStyle12;
            dataGridViewAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridViewAusgabe.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewAusgabe.Location = new System.Drawing.Point(0, 93);
            dataGridViewAusgabe.Name = "dataGridViewAusgabe";
            dataGridViewAusgabe.ReadOnly = true;
            dataGridViewAusgabe.RowHeadersVisible = false;
            dataGridViewAusgabe.Size = new System.Drawing.Size(820, 664);
            dataGridViewAusgabe.TabIndex = 28;
            // 
            // printPreviewDialog1
            // 
            printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.Enabled = true;
            printPreviewDialog1.Icon = (System.Drawing.Icon)resources.GetObject("printPreviewDialog1.Icon");
            printPreviewDialog1.Name = "printPreviewDialog1";
            printPreviewDialog1.ShowIcon = false;
            printPreviewDialog1.Visible = false;
            // 
            // printDocument1
            // 
            printDocument1.PrintPage += printDocument1_PrintPage;
            // 
            // EinnahmenAusgabenRechnung
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ClientSize = new System.Drawing.Size(820, 757);
            Controls.Add(dataGridViewAusgabe);
            Controls.Add(Header);
            Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "EinnahmenAusgabenRechnung";
            ShowInTaskbar = false;
            Text = "Einnahmen- / Ausgabenrechnung";
            Load += EinnahmenAusgabenRechnung_Load;
            Shown += EinnahmenAusgabenRechnung_Shown;
            Header.ResumeLayout(false);
            panelHeaderOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridViewAusgabe)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
