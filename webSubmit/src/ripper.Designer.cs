namespace webSubmit
{
    partial class ripper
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ripper));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lstPages = new System.Windows.Forms.ListBox();
            this.chklstDirs = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tlsProgressbar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsUrlText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsTotPages = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsTotLinks = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsAccepted = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsReject = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsBack = new System.Windows.Forms.ToolStripButton();
            this.tlsForward = new System.Windows.Forms.ToolStripButton();
            this.tlsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tlsStop = new System.Windows.Forms.ToolStripButton();
            this.tlsUrl = new System.Windows.Forms.ToolStripTextBox();
            this.tlsGo = new System.Windows.Forms.ToolStripButton();
            this.tlsRip = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(857, 491);
            this.splitContainer1.SplitterDistance = 215;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(0, 25);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.lstPages);
            this.splitContainer2.Panel2.Controls.Add(this.chklstDirs);
            this.splitContainer2.Size = new System.Drawing.Size(212, 463);
            this.splitContainer2.SplitterDistance = 113;
            this.splitContainer2.TabIndex = 2;
            // 
            // lstPages
            // 
            this.lstPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPages.FormattingEnabled = true;
            this.lstPages.Location = new System.Drawing.Point(0, 0);
            this.lstPages.Name = "lstPages";
            this.lstPages.Size = new System.Drawing.Size(212, 108);
            this.lstPages.TabIndex = 5;
            // 
            // chklstDirs
            // 
            this.chklstDirs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chklstDirs.FormattingEnabled = true;
            this.chklstDirs.Location = new System.Drawing.Point(0, 0);
            this.chklstDirs.Name = "chklstDirs";
            this.chklstDirs.Size = new System.Drawing.Size(212, 334);
            this.chklstDirs.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Page Links";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 25);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(638, 444);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.Url = new System.Uri("http://www.linkdirectory.example", System.UriKind.Absolute);
            this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.LocationChanged += new System.EventHandler(this.webBrowser1_LocationChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsProgressbar1,
            this.toolStripStatusLabel1,
            this.tlsUrlText,
            this.toolStripStatusLabel2,
            this.tlsTotPages,
            this.toolStripStatusLabel3,
            this.tlsTotLinks,
            this.toolStripStatusLabel4,
            this.tlsAccepted,
            this.toolStripStatusLabel5,
            this.tlsReject});
            this.statusStrip1.Location = new System.Drawing.Point(0, 469);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(638, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tlsProgressbar1
            // 
            this.tlsProgressbar1.Name = "tlsProgressbar1";
            this.tlsProgressbar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(49, 17);
            this.toolStripStatusLabel1.Text = "Visiting:";
            // 
            // tlsUrlText
            // 
            this.tlsUrlText.Name = "tlsUrlText";
            this.tlsUrlText.Size = new System.Drawing.Size(47, 17);
            this.tlsUrlText.Text = "url here";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatusLabel2.Text = "Total Pages:";
            // 
            // tlsTotPages
            // 
            this.tlsTotPages.Name = "tlsTotPages";
            this.tlsTotPages.Size = new System.Drawing.Size(13, 17);
            this.tlsTotPages.Text = "0";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(67, 17);
            this.toolStripStatusLabel3.Text = "Total Links:";
            // 
            // tlsTotLinks
            // 
            this.tlsTotLinks.Name = "tlsTotLinks";
            this.tlsTotLinks.Size = new System.Drawing.Size(13, 17);
            this.tlsTotLinks.Text = "0";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(96, 17);
            this.toolStripStatusLabel4.Text = "Accepted Count:";
            // 
            // tlsAccepted
            // 
            this.tlsAccepted.Name = "tlsAccepted";
            this.tlsAccepted.Size = new System.Drawing.Size(13, 17);
            this.tlsAccepted.Text = "0";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(55, 17);
            this.toolStripStatusLabel5.Text = "Rejected:";
            // 
            // tlsReject
            // 
            this.tlsReject.Name = "tlsReject";
            this.tlsReject.Size = new System.Drawing.Size(13, 17);
            this.tlsReject.Text = "0";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsBack,
            this.tlsForward,
            this.tlsRefresh,
            this.tlsStop,
            this.tlsUrl,
            this.tlsGo,
            this.tlsRip});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(638, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsBack
            // 
            this.tlsBack.Image = ((System.Drawing.Image)(resources.GetObject("tlsBack.Image")));
            this.tlsBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBack.Name = "tlsBack";
            this.tlsBack.Size = new System.Drawing.Size(52, 22);
            this.tlsBack.Text = "Back";
            this.tlsBack.Click += new System.EventHandler(this.tlsBack_Click);
            // 
            // tlsForward
            // 
            this.tlsForward.Image = ((System.Drawing.Image)(resources.GetObject("tlsForward.Image")));
            this.tlsForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsForward.Name = "tlsForward";
            this.tlsForward.Size = new System.Drawing.Size(70, 22);
            this.tlsForward.Text = "Forward";
            this.tlsForward.Click += new System.EventHandler(this.tlsForward_Click);
            // 
            // tlsRefresh
            // 
            this.tlsRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tlsRefresh.Image")));
            this.tlsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsRefresh.Name = "tlsRefresh";
            this.tlsRefresh.Size = new System.Drawing.Size(66, 22);
            this.tlsRefresh.Text = "Refresh";
            this.tlsRefresh.Click += new System.EventHandler(this.tlsRefresh_Click);
            // 
            // tlsStop
            // 
            this.tlsStop.Image = ((System.Drawing.Image)(resources.GetObject("tlsStop.Image")));
            this.tlsStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsStop.Name = "tlsStop";
            this.tlsStop.Size = new System.Drawing.Size(51, 22);
            this.tlsStop.Text = "Stop";
            this.tlsStop.Click += new System.EventHandler(this.tlsStop_Click);
            // 
            // tlsUrl
            // 
            this.tlsUrl.Name = "tlsUrl";
            this.tlsUrl.Size = new System.Drawing.Size(250, 25);
            this.tlsUrl.Text = "http://www.linkdirectory.example";
            // 
            // tlsGo
            // 
            this.tlsGo.Image = ((System.Drawing.Image)(resources.GetObject("tlsGo.Image")));
            this.tlsGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsGo.Name = "tlsGo";
            this.tlsGo.Size = new System.Drawing.Size(42, 22);
            this.tlsGo.Text = "Go";
            this.tlsGo.Click += new System.EventHandler(this.tlsGo_Click);
            // 
            // tlsRip
            // 
            this.tlsRip.Image = ((System.Drawing.Image)(resources.GetObject("tlsRip.Image")));
            this.tlsRip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsRip.Name = "tlsRip";
            this.tlsRip.Size = new System.Drawing.Size(44, 22);
            this.tlsRip.Text = "Rip";
            this.tlsRip.Click += new System.EventHandler(this.tlsRip_Click);
            // 
            // ripper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 491);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ripper";
            this.Text = "ripper";
            this.Load += new System.EventHandler(this.ripper_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tlsBack;
        private System.Windows.Forms.ToolStripButton tlsForward;
        private System.Windows.Forms.ToolStripButton tlsRefresh;
        private System.Windows.Forms.ToolStripButton tlsStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tlsProgressbar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tlsUrlText;
        private System.Windows.Forms.ToolStripButton tlsGo;
        private System.Windows.Forms.ToolStripButton tlsRip;
        private System.Windows.Forms.ToolStripTextBox tlsUrl;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox lstPages;
        private System.Windows.Forms.CheckedListBox chklstDirs;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tlsTotPages;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tlsTotLinks;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tlsAccepted;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tlsReject;
    }
}
