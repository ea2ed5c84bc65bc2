namespace NorvoFen.Main.UI.Main.AreaSection.General
{
    partial class MainTabUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainTabUserControl));
            this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.webBrowserTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myThinBorderPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            this.webBrowser = new NorvoFen.Main.UI.Main.AreaSection.Preview.PreviewInlineEditingUserControl();
            this.areasTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.combinedAreaListsControl = new NorvoFen.Main.UI.Main.AreaSection.Combined.CombinedAreaListsUserControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressControl = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.switchPanelControl = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.webBrowserTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
            this.myThinBorderPanel1.SuspendLayout();
            this.areasTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressControl)).BeginInit();
            this.progressControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPanelControl)).BeginInit();
            this.switchPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.webBrowserTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.webBrowserTabPage,
            this.areasTabPage});
            this.tabControl.TabStop = false;
            this.toolTip1.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabControl_ControlRemoved);
            this.tabControl.Enter += new System.EventHandler(this.tabControl_Enter);
            // 
            // webBrowserTabPage
            // 
            resources.ApplyResources(this.webBrowserTabPage, "webBrowserTabPage");
            this.webBrowserTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)(resources.GetObject("webBrowserTabPage.Appearance.PageClient.BackColor"));
            this.webBrowserTabPage.Appearance.PageClient.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("webBrowserTabPage.Appearance.PageClient.GradientMode"));
            this.webBrowserTabPage.Appearance.PageClient.Image = (System.Drawing.Image)(resources.GetObject("webBrowserTabPage.Appearance.PageClient.Image"));
            this.webBrowserTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.webBrowserTabPage.Controls.Add(this.myThinBorderPanel1);
            this.webBrowserTabPage.Image = (System.Drawing.Image)(resources.GetObject("webBrowserTabPage.Image"));
            this.webBrowserTabPage.Name = "webBrowserTabPage";
            this.toolTip1.SetToolTip(this.webBrowserTabPage, resources.GetString("webBrowserTabPage.ToolTip"));
            // 
            // myThinBorderPanel1
            // 
            resources.ApplyResources(this.myThinBorderPanel1, "myThinBorderPanel1");
            this.myThinBorderPanel1.Controls.Add(this.webBrowser);
            this.myThinBorderPanel1.Name = "myThinBorderPanel1";
            this.toolTip1.SetToolTip(this.myThinBorderPanel1, resources.GetString("myThinBorderPanel1.ToolTip"));
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.Appearance.Font = (System.Drawing.Font)(resources.GetObject("webBrowser.Appearance.Font"));
            this.webBrowser.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("webBrowser.Appearance.GradientMode"));
            this.webBrowser.Appearance.Image = (System.Drawing.Image)(resources.GetObject("webBrowser.Appearance.Image"));
            this.webBrowser.Appearance.Options.UseFont = true;
            this.webBrowser.Name = "webBrowser";
            this.toolTip1.SetToolTip(this.webBrowser, resources.GetString("webBrowser.ToolTip"));
            this.webBrowser.SizeChanged += new System.EventHandler(this.webBrowser_SizeChanged);
            // 
            // areasTabPage
            // 
            resources.ApplyResources(this.areasTabPage, "areasTabPage");
            this.areasTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)(resources.GetObject("areasTabPage.Appearance.PageClient.BackColor"));
            this.areasTabPage.Appearance.PageClient.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("areasTabPage.Appearance.PageClient.GradientMode"));
            this.areasTabPage.Appearance.PageClient.Image = (System.Drawing.Image)(resources.GetObject("areasTabPage.Appearance.PageClient.Image"));
            this.areasTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.areasTabPage.Controls.Add(this.combinedAreaListsControl);
            this.areasTabPage.Image = (System.Drawing.Image)(resources.GetObject("areasTabPage.Image"));
            this.areasTabPage.Name = "areasTabPage";
            this.toolTip1.SetToolTip(this.areasTabPage, resources.GetString("areasTabPage.ToolTip"));
            // 
            // combinedAreaListsControl
            // 
            resources.ApplyResources(this.combinedAreaListsControl, "combinedAreaListsControl");
            this.combinedAreaListsControl.Appearance.Font = (System.Drawing.Font)(resources.GetObject("combinedAreaListsControl.Appearance.Font"));
            this.combinedAreaListsControl.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("combinedAreaListsControl.Appearance.GradientMode"));
            this.combinedAreaListsControl.Appearance.Image = (System.Drawing.Image)(resources.GetObject("combinedAreaListsControl.Appearance.Image"));
            this.combinedAreaListsControl.Appearance.Options.UseFont = true;
            this.combinedAreaListsControl.LastEnterDate = new System.DateTime(((long)(0)));
            this.combinedAreaListsControl.Name = "combinedAreaListsControl";
            this.toolTip1.SetToolTip(this.combinedAreaListsControl, resources.GetString("combinedAreaListsControl.ToolTip"));
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = (System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage"));
            this.labelControl1.Appearance.Font = (System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font"));
            this.labelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode"));
            this.labelControl1.Appearance.HoverImage = (System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage"));
            this.labelControl1.Appearance.Image = (System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image"));
            this.labelControl1.Appearance.PressedImage = (System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage"));
            this.labelControl1.Name = "labelControl1";
            this.toolTip1.SetToolTip(this.labelControl1, resources.GetString("labelControl1.ToolTip"));
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.Appearance.BackColor = (System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor"));
            this.progressControl.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressControl.Appearance.GradientMode"));
            this.progressControl.Appearance.Image = (System.Drawing.Image)(resources.GetObject("progressControl.Appearance.Image"));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Controls.Add(this.marqueeProgressBarControl1);
            this.progressControl.Controls.Add(this.labelControl2);
            this.progressControl.Name = "progressControl";
            this.toolTip1.SetToolTip(this.progressControl, resources.GetString("progressControl.ToolTip"));
            // 
            // marqueeProgressBarControl1
            // 
            resources.ApplyResources(this.marqueeProgressBarControl1, "marqueeProgressBarControl1");
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.AccessibleDescription = resources.GetString("marqueeProgressBarControl1.Properties.AccessibleDescription");
            this.marqueeProgressBarControl1.Properties.AccessibleName = resources.GetString("marqueeProgressBarControl1.Properties.AccessibleName");
            this.marqueeProgressBarControl1.Properties.AutoHeight = ((bool)(resources.GetObject("marqueeProgressBarControl1.Properties.AutoHeight")));
            this.toolTip1.SetToolTip(this.marqueeProgressBarControl1, resources.GetString("marqueeProgressBarControl1.ToolTip"));
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = (System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage"));
            this.labelControl2.Appearance.Font = (System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font"));
            this.labelControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode"));
            this.labelControl2.Appearance.HoverImage = (System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage"));
            this.labelControl2.Appearance.Image = (System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image"));
            this.labelControl2.Appearance.PressedImage = (System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage"));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Name = "labelControl2";
            this.toolTip1.SetToolTip(this.labelControl2, resources.GetString("labelControl2.ToolTip"));
            // 
            // switchPanelControl
            // 
            resources.ApplyResources(this.switchPanelControl, "switchPanelControl");
            this.switchPanelControl.Appearance.BackColor = (System.Drawing.Color)(resources.GetObject("switchPanelControl.Appearance.BackColor"));
            this.switchPanelControl.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("switchPanelControl.Appearance.GradientMode"));
            this.switchPanelControl.Appearance.Image = (System.Drawing.Image)(resources.GetObject("switchPanelControl.Appearance.Image"));
            this.switchPanelControl.Appearance.Options.UseBackColor = true;
            this.switchPanelControl.Controls.Add(this.pictureBox3);
            this.switchPanelControl.Name = "switchPanelControl";
            this.toolTip1.SetToolTip(this.switchPanelControl, resources.GetString("switchPanelControl.ToolTip"));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = (System.Drawing.Font)(resources.GetObject("MainTabUserControl.Appearance.Font"));
            this.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("MainTabUserControl.Appearance.GradientMode"));
            this.Appearance.Image = (System.Drawing.Image)(resources.GetObject("MainTabUserControl.Appearance.Image"));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.switchPanelControl);
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.tabControl);
            this.Name = "MainTabUserControl";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.webBrowserTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
            this.myThinBorderPanel1.ResumeLayout(false);
            this.areasTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressControl)).EndInit();
            this.progressControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPanelControl)).EndInit();
            this.switchPanelControl.ResumeLayout(false);
            this.switchPanelControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage webBrowserTabPage;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage areasTabPage;
        private NorvoFen.Main.UI.Main.AreaSection.Preview.PreviewInlineEditingUserControl webBrowser;
        private NorvoFen.Main.UI.Main.AreaSection.Combined.CombinedAreaListsUserControl combinedAreaListsControl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl progressControl;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolTip toolTip1;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl switchPanelControl;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
    }
}
