namespace FIBU_Light
{
    partial class Projektplaner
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Personenkonten", 4, 4);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Sachkonten", 2, 2);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Stammdatenimport", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Journalbuchungen", 3, 3);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Offene Posten", 1, 1);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Bewegungsdatenimport", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("FIBU", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("FAKT", 0, 0);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("WinLine Migration", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Projektplaner));
            this.Header = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelHeaderUnten = new System.Windows.Forms.Panel();
            this.ButtonSchließen = new System.Windows.Forms.Button();
            this.panelHeaderOben = new System.Windows.Forms.Panel();
            this.labelÜberschrift = new System.Windows.Forms.Label();
            this.ButtonVerbindungTesten = new System.Windows.Forms.Button();
            this.ButtonSpeichern = new System.Windows.Forms.Button();
            this.treeViewProjektgliederung = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Hauptcontainer = new System.Windows.Forms.SplitContainer();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelHeaderOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Hauptcontainer)).BeginInit();
            this.Hauptcontainer.Panel1.SuspendLayout();
            this.Hauptcontainer.SuspendLayout();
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
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::FIBU_Light.Properties.Resources.logo_bsr_weiss_01;
            this.pictureBoxLogo.Location = new System.Drawing.Point(1186, 28);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(120, 95);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 26;
            this.pictureBoxLogo.TabStop = false;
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
            this.labelÜberschrift.Text = "Projektplaner";
            this.labelÜberschrift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // treeViewProjektgliederung
            // 
            this.treeViewProjektgliederung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.treeViewProjektgliederung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewProjektgliederung.Font = new System.Drawing.Font("Segoe UI", 9.25F);
            this.treeViewProjektgliederung.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.treeViewProjektgliederung.ImageIndex = 0;
            this.treeViewProjektgliederung.ImageList = this.imageList1;
            this.treeViewProjektgliederung.Location = new System.Drawing.Point(0, 0);
            this.treeViewProjektgliederung.Name = "treeViewProjektgliederung";
            treeNode1.ImageIndex = 4;
            treeNode1.Name = "Knoten3";
            treeNode1.SelectedImageIndex = 4;
            treeNode1.Text = "Personenkonten";
            treeNode2.ImageIndex = 2;
            treeNode2.Name = "Knoten5";
            treeNode2.SelectedImageIndex = 2;
            treeNode2.Text = "Sachkonten";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "Knoten2";
            treeNode3.SelectedImageIndex = 0;
            treeNode3.Text = "Stammdatenimport";
            treeNode4.ImageIndex = 3;
            treeNode4.Name = "Knoten7";
            treeNode4.SelectedImageIndex = 3;
            treeNode4.Text = "Journalbuchungen";
            treeNode5.ImageIndex = 1;
            treeNode5.Name = "Knoten8";
            treeNode5.SelectedImageIndex = 1;
            treeNode5.Text = "Offene Posten";
            treeNode6.ImageIndex = 0;
            treeNode6.Name = "Knoten6";
            treeNode6.SelectedImageIndex = 0;
            treeNode6.Text = "Bewegungsdatenimport";
            treeNode7.ImageIndex = 0;
            treeNode7.Name = "Knoten1";
            treeNode7.SelectedImageIndex = 0;
            treeNode7.Text = "FIBU";
            treeNode8.ImageIndex = 0;
            treeNode8.Name = "Knoten9";
            treeNode8.SelectedImageIndex = 0;
            treeNode8.Text = "FAKT";
            treeNode9.ImageIndex = 0;
            treeNode9.Name = "Knoten0";
            treeNode9.SelectedImageIndex = 0;
            treeNode9.Text = "WinLine Migration";
            this.treeViewProjektgliederung.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9});
            this.treeViewProjektgliederung.SelectedImageIndex = 0;
            this.treeViewProjektgliederung.Size = new System.Drawing.Size(283, 413);
            this.treeViewProjektgliederung.TabIndex = 27;
            this.treeViewProjektgliederung.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewProjektgliederung_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder-drag-accept.png");
            this.imageList1.Images.SetKeyName(1, "view-calendar-time-spent.png");
            this.imageList1.Images.SetKeyName(2, "network-idle.png");
            this.imageList1.Images.SetKeyName(3, "view-calendar-tasks.png");
            this.imageList1.Images.SetKeyName(4, "dialog-ok-apply.png");
            // 
            // Hauptcontainer
            // 
            this.Hauptcontainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Hauptcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Hauptcontainer.Location = new System.Drawing.Point(0, 130);
            this.Hauptcontainer.Name = "Hauptcontainer";
            // 
            // Hauptcontainer.Panel1
            // 
            this.Hauptcontainer.Panel1.Controls.Add(this.treeViewProjektgliederung);
            this.Hauptcontainer.Size = new System.Drawing.Size(1308, 417);
            this.Hauptcontainer.SplitterDistance = 287;
            this.Hauptcontainer.TabIndex = 28;
            // 
            // Projektplaner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1308, 547);
            this.Controls.Add(this.Hauptcontainer);
            this.Controls.Add(this.Header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Projektplaner";
            this.ShowInTaskbar = false;
            this.Text = "Projektplaner";
            this.Load += new System.EventHandler(this.Projektplaner_Load);
            this.Shown += new System.EventHandler(this.Projektplaner_Shown);
            this.Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelHeaderOben.ResumeLayout(false);
            this.Hauptcontainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Hauptcontainer)).EndInit();
            this.Hauptcontainer.ResumeLayout(false);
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
        private System.Windows.Forms.TreeView treeViewProjektgliederung;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer Hauptcontainer;
    }
}
