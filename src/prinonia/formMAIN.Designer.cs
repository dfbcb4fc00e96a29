namespace prinonia
{
    partial class formMAIN
    {
        /// <summary>
        /// Zmienna wymagana przez projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader columnHeader1;
            System.Windows.Forms.ColumnHeader columnHeader2;
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "RADIO BRIVARO FM",
            "228",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "RADIO BRIVARO MAXXX",
            "243",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "RADIO BRIVARO CLASSIC",
            "232",
            ""}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMAIN));
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuMM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWWWrmffm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWWWrmfmaxxx = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWWWrmfclassic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWWWrmfon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWWWrmf24 = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFAVADDREM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFAV = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSTATIONLIST = new System.Windows.Forms.ToolStripComboBox();
            this.menuSETTINGS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuABOUT = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEXIT = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDISPLAY = new System.Windows.Forms.ToolStripMenuItem();
            this.fullToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nanoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mmBrowser = new System.Windows.Forms.WebBrowser();
            this.axBrowser = new SHDocVw.WebBrowser();
            this.fadeInTimer = new System.Windows.Forms.Timer(this.components);
            this.fadeOutTimer = new System.Windows.Forms.Timer(this.components);
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMM,
            this.menuWWWrmffm,
            this.menuWWWrmfmaxxx,
            this.menuWWWrmfclassic,
            this.menuWWWrmfon,
            this.menuWWWrmf24,
            this.menuDISPLAY,
            this.separator2,
            this.menuFAVADDREM,
            this.menuFAV,
            this.menuSTATIONLIST,
            this.menuSETTINGS,
            this.menuABOUT,
            this.separator1,
            this.separator3,
            this.menuEXIT});
            this.menu.Name = "menu";
            this.menu.ShowImageMargin = false;
            this.menu.Size = new System.Drawing.Size(191, 282);
            this.menu.Paint += new System.Windows.Forms.PaintEventHandler(this.menu_Paint);
            this.menu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.menu_MouseClick);
            this.menu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menu_MouseMove);
            // 
            // menuMM
            // 
            this.menuMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.menuMM.Image = ((System.Drawing.Image)(resources.GetObject("menuMM.Image")));
            this.menuMM.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuMM.Name = "menuMM";
            this.menuMM.Size = new System.Drawing.Size(190, 34);
            this.menuMM.Text = "menuMM";
            this.menuMM.Click += new System.EventHandler(this.menuMM_Click);
            // 
            // menuWWWrmffm
            // 
            this.menuWWWrmffm.Image = ((System.Drawing.Image)(resources.GetObject("menuWWWrmffm.Image")));
            this.menuWWWrmffm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuWWWrmffm.Name = "menuWWWrmffm";
            this.menuWWWrmffm.ShortcutKeyDisplayString = "";
            this.menuWWWrmffm.Size = new System.Drawing.Size(190, 22);
            this.menuWWWrmffm.Text = "menuWWWrmffm";
            this.menuWWWrmffm.Click += new System.EventHandler(this.menuWWWrmffm_Click);
            // 
            // menuWWWrmfmaxxx
            // 
            this.menuWWWrmfmaxxx.Image = global::prinonia.Properties.Resources.world;
            this.menuWWWrmfmaxxx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuWWWrmfmaxxx.Name = "menuWWWrmfmaxxx";
            this.menuWWWrmfmaxxx.ShortcutKeyDisplayString = "";
            this.menuWWWrmfmaxxx.Size = new System.Drawing.Size(190, 22);
            this.menuWWWrmfmaxxx.Text = "menuWWWrmfmaxxx";
            this.menuWWWrmfmaxxx.Click += new System.EventHandler(this.menuWWWrmfmaxxx_Click);
            // 
            // menuWWWrmfclassic
            // 
            this.menuWWWrmfclassic.Image = ((System.Drawing.Image)(resources.GetObject("menuWWWrmfclassic.Image")));
            this.menuWWWrmfclassic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuWWWrmfclassic.Name = "menuWWWrmfclassic";
            this.menuWWWrmfclassic.ShortcutKeyDisplayString = "";
            this.menuWWWrmfclassic.Size = new System.Drawing.Size(190, 22);
            this.menuWWWrmfclassic.Text = "menuWWWrmfclassic";
            this.menuWWWrmfclassic.Click += new System.EventHandler(this.menuWWWrmfclassic_Click);
            // 
            // menuWWWrmfon
            // 
            this.menuWWWrmfon.Image = ((System.Drawing.Image)(resources.GetObject("menuWWWrmfon.Image")));
            this.menuWWWrmfon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuWWWrmfon.Name = "menuWWWrmfon";
            this.menuWWWrmfon.Size = new System.Drawing.Size(190, 22);
            this.menuWWWrmfon.Text = "menuWWWrmfon";
            this.menuWWWrmfon.Click += new System.EventHandler(this.menuWWWrmfon_Click);
            // 
            // menuWWWrmf24
            // 
            this.menuWWWrmf24.Image = ((System.Drawing.Image)(resources.GetObject("menuWWWrmf24.Image")));
            this.menuWWWrmf24.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuWWWrmf24.Name = "menuWWWrmf24";
            this.menuWWWrmf24.Size = new System.Drawing.Size(190, 22);
            this.menuWWWrmf24.Text = "menuWWWrmf24";
            this.menuWWWrmf24.MouseEnter += new System.EventHandler(this.menuWWWrmf24_MouseEnter);
            this.menuWWWrmf24.Click += new System.EventHandler(this.menuWWWrmf24_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(187, 6);
            // 
            // menuFAVADDREM
            // 
            this.menuFAVADDREM.Image = ((System.Drawing.Image)(resources.GetObject("menuFAVADDREM.Image")));
            this.menuFAVADDREM.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuFAVADDREM.Name = "menuFAVADDREM";
            this.menuFAVADDREM.Size = new System.Drawing.Size(190, 22);
            this.menuFAVADDREM.Text = "menuFAVADDREM";
            this.menuFAVADDREM.Click += new System.EventHandler(this.menuFAVADDREM_Click);
            // 
            // menuFAV
            // 
            this.menuFAV.Image = ((System.Drawing.Image)(resources.GetObject("menuFAV.Image")));
            this.menuFAV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuFAV.Name = "menuFAV";
            this.menuFAV.Size = new System.Drawing.Size(190, 22);
            this.menuFAV.Text = "menuFAV";
            // 
            // menuSTATIONLIST
            // 
            this.menuSTATIONLIST.AutoSize = false;
            this.menuSTATIONLIST.DropDownHeight = 128;
            this.menuSTATIONLIST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menuSTATIONLIST.DropDownWidth = 175;
            this.menuSTATIONLIST.Name = "menuSTATIONLIST";
            this.menuSTATIONLIST.Size = new System.Drawing.Size(175, 21);
            this.menuSTATIONLIST.SelectedIndexChanged += new System.EventHandler(this.listastacji_SelectedIndexChanged);
            this.menuSTATIONLIST.DropDownClosed += new System.EventHandler(this.menuSTATIONLIST_DropDownClosed);
            // 
            // menuSETTINGS
            // 
            this.menuSETTINGS.Image = ((System.Drawing.Image)(resources.GetObject("menuSETTINGS.Image")));
            this.menuSETTINGS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuSETTINGS.Name = "menuSETTINGS";
            this.menuSETTINGS.Size = new System.Drawing.Size(190, 22);
            this.menuSETTINGS.Text = "menuSETTINGS";
            this.menuSETTINGS.Click += new System.EventHandler(this.menuSETTINGS_Click);
            // 
            // menuABOUT
            // 
            this.menuABOUT.Image = ((System.Drawing.Image)(resources.GetObject("menuABOUT.Image")));
            this.menuABOUT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuABOUT.Name = "menuABOUT";
            this.menuABOUT.Size = new System.Drawing.Size(190, 22);
            this.menuABOUT.Text = "menuABOUT";
            this.menuABOUT.Click += new System.EventHandler(this.menuABOUT_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(187, 6);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(187, 6);
            // 
            // menuEXIT
            // 
            this.menuEXIT.Image = ((System.Drawing.Image)(resources.GetObject("menuEXIT.Image")));
            this.menuEXIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuEXIT.Name = "menuEXIT";
            this.menuEXIT.Size = new System.Drawing.Size(190, 22);
            this.menuEXIT.Text = "menuEXIT";
            this.menuEXIT.Click += new System.EventHandler(this.menuEXIT_Click);
            // 
            // menuDISPLAY
            // 
            this.menuDISPLAY.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullToolStripMenuItem,
            this.miniToolStripMenuItem,
            this.nanoToolStripMenuItem});
            this.menuDISPLAY.Image = global::prinonia.Properties.Resources.monitor;
            this.menuDISPLAY.Name = "menuDISPLAY";
            this.menuDISPLAY.Size = new System.Drawing.Size(190, 22);
            this.menuDISPLAY.Text = "Wygląd Playera";
            // 
            // fullToolStripMenuItem
            // 
            this.fullToolStripMenuItem.Image = global::prinonia.Properties.Resources.mtvmrmfon_01;
            this.fullToolStripMenuItem.Name = "fullToolStripMenuItem";
            this.fullToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.fullToolStripMenuItem.Text = "pełny";
            this.fullToolStripMenuItem.Click += new System.EventHandler(this.fullToolStripMenuItem_Click);
            // 
            // miniToolStripMenuItem
            // 
            this.miniToolStripMenuItem.Image = global::prinonia.Properties.Resources.mtvmrmfon_03;
            this.miniToolStripMenuItem.Name = "miniToolStripMenuItem";
            this.miniToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.miniToolStripMenuItem.Text = "mały";
            this.miniToolStripMenuItem.Click += new System.EventHandler(this.miniToolStripMenuItem_Click);
            // 
            // nanoToolStripMenuItem
            // 
            this.nanoToolStripMenuItem.Image = global::prinonia.Properties.Resources.mtvmrmfon_05;
            this.nanoToolStripMenuItem.Name = "nanoToolStripMenuItem";
            this.nanoToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.nanoToolStripMenuItem.Text = "nano";
            this.nanoToolStripMenuItem.Click += new System.EventHandler(this.nanoToolStripMenuItem_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.menu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "BRIVARO FM";
            this.trayIcon.Visible = true;
            this.trayIcon.BalloonTipClosed += new System.EventHandler(this.trayIcon_BalloonTipClosed);
            this.trayIcon.BalloonTipClicked += new System.EventHandler(this.trayIcon_BalloonTipClicked);
            this.trayIcon.BalloonTipShown += new System.EventHandler(this.trayIcon_BalloonTipShown);
            this.trayIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trayIcon_MouseDown);
            // 
            // mmBrowser
            // 
            this.mmBrowser.Location = new System.Drawing.Point(0, 0);
            this.mmBrowser.Name = "mmBrowser";
            this.mmBrowser.Size = new System.Drawing.Size(20, 20);
            this.mmBrowser.TabIndex = 4;
            this.mmBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.mmBrowser_Navigated);
            this.mmBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.mmBrowser_NewWindow);
            this.mmBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.mmBrowser_DocumentCompleted);
            this.mmBrowser.DocumentTitleChanged += new System.EventHandler(this.mmBrowser_DocumentTitleChanged);
            // 
            // axBrowser
            // 
            this.axBrowser.Enabled = true;
            this.axBrowser.Location = new System.Drawing.Point(0, 420);
            this.axBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBrowser.OcxState")));
            this.axBrowser.Size = new System.Drawing.Size(20, 20);
            this.axBrowser.TabIndex = 5;
            this.axBrowser.Visible = false;
            this.axBrowser.NewWindow3 += new SHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(this.axBrowser_NewWindow3);
            // 
            // fadeInTimer
            // 
            this.fadeInTimer.Interval = 200;
            // 
            // fadeOutTimer
            // 
            this.fadeOutTimer.Interval = 200;
            // 
            // formMAIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 168);
            this.ContextMenuStrip = this.menu;
            this.Controls.Add(this.axBrowser);
            this.Controls.Add(this.mmBrowser);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formMAIN";
            this.Activated += new System.EventHandler(this.formMAIN_Activated);
            this.Deactivate += new System.EventHandler(this.formMAIN_Deactivate);
            this.Load += new System.EventHandler(this.formMAIN_Load);
            this.Shown += new System.EventHandler(this.formMAIN_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMAIN_FormClosing);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ToolStripMenuItem menuEXIT;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripMenuItem menuWWWrmf24;
        private System.Windows.Forms.ToolStripMenuItem menuWWWrmfon;
        private System.Windows.Forms.ToolStripMenuItem menuWWWrmfmaxxx;
        private System.Windows.Forms.ToolStripMenuItem menuWWWrmfclassic;
        private System.Windows.Forms.ToolStripMenuItem menuWWWrmffm;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripComboBox menuSTATIONLIST;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripMenuItem menuMM;
        private System.Windows.Forms.ToolStripMenuItem menuABOUT;
        private System.Windows.Forms.ToolStripMenuItem menuSETTINGS;
        private System.Windows.Forms.ToolStripMenuItem menuFAV;
        private System.Windows.Forms.ToolStripMenuItem menuFAVADDREM;
        private System.Windows.Forms.WebBrowser mmBrowser;
        private SHDocVw.WebBrowser axBrowser;
        private System.Windows.Forms.Timer fadeInTimer;
        private System.Windows.Forms.Timer fadeOutTimer;
        private System.Windows.Forms.ToolStripMenuItem menuDISPLAY;
        private System.Windows.Forms.ToolStripMenuItem fullToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nanoToolStripMenuItem;
    }
}
