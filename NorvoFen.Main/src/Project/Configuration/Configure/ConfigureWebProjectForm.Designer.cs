namespace NorvoFen.Main.Project.Configuration.Configure
{
    partial class ConfigureWebProjectForm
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.projectConfigurationTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.nameTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.nameContent = new ConfigureWebProjectNameContentControl();
            this.extraMenuTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.extraMenuContent = new ConfigureWebProjectExtraMenuContentControl();
            this.seoTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.seoContent = new ConfigureWebProjectSeoContentControl();
            this.openGraphTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.openGraphGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.openGraphContent = new ConfigureWebProjectOpenGraphContentControl();
            this.iconsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.iconsGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.faviconsEtAlContent = new ConfigureWebProjectFaviconsEtAlContentControl();
            this.cssTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.cssContent = new ConfigureWebProjectCssContentControl();
            this.serverTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControlForArrowDialogs2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.serverContent = new ConfigureWebProjectServerContentControl();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.projectConfigurationTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.nameTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.extraMenuTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            this.seoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            this.openGraphTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openGraphGroupControl)).BeginInit();
            this.openGraphGroupControl.SuspendLayout();
            this.iconsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconsGroupControl)).BeginInit();
            this.iconsGroupControl.SuspendLayout();
            this.cssTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
            this.myGroupControlForArrowDialogs1.SuspendLayout();
            this.serverTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).BeginInit();
            this.myGroupControlForArrowDialogs2.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // projectConfigurationTabPageSelectorControl
            // 
            this.projectConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.projectConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
            this.projectConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.projectConfigurationTabPageSelectorControl.Name = "projectConfigurationTabPageSelectorControl";
            this.projectConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(139, 520);
            this.projectConfigurationTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(139, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.nameTabPage;
            this.tabControl.Size = new System.Drawing.Size(566, 520);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.nameTabPage,
            this.extraMenuTabPage,
            this.cssTabPage,
            this.seoTabPage,
            this.openGraphTabPage,
            this.iconsTabPage,
            this.serverTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // nameTabPage
            // 
            this.nameTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.nameTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.nameTabPage.Controls.Add(this.groupControl1);
            this.nameTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.nameTabPage.Name = "nameTabPage";
            this.nameTabPage.Size = new System.Drawing.Size(564, 495);
            this.nameTabPage.Text = "Elemente";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.nameContent);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(564, 495);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Elemente";
            // 
            // nameContent
            // 
            this.nameContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.nameContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.nameContent.Appearance.Options.UseBackColor = true;
            this.nameContent.Appearance.Options.UseFont = true;
            this.nameContent.Appearance.Options.UseForeColor = true;
            this.nameContent.AutoScrollPositionX = 0;
            this.nameContent.AutoScrollPositionY = 0;
            this.nameContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameContent.Location = new System.Drawing.Point(40, 40);
            this.nameContent.Name = "nameContent";
            this.nameContent.Size = new System.Drawing.Size(483, 414);
            this.nameContent.TabIndex = 95;
            // 
            // extraMenuTabPage
            // 
            this.extraMenuTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.extraMenuTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.extraMenuTabPage.Controls.Add(this.groupControl5);
            this.extraMenuTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.extraMenuTabPage.Name = "extraMenuTabPage";
            this.extraMenuTabPage.Size = new System.Drawing.Size(564, 495);
            this.extraMenuTabPage.Text = "Links";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.extraMenuContent);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl5.Location = new System.Drawing.Point(0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(564, 495);
            this.groupControl5.TabIndex = 0;
            this.groupControl5.Text = "Links";
            // 
            // extraMenuContent
            // 
            this.extraMenuContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.extraMenuContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extraMenuContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.extraMenuContent.Appearance.Options.UseBackColor = true;
            this.extraMenuContent.Appearance.Options.UseFont = true;
            this.extraMenuContent.Appearance.Options.UseForeColor = true;
            this.extraMenuContent.AutoScrollPositionX = 0;
            this.extraMenuContent.AutoScrollPositionY = 0;
            this.extraMenuContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraMenuContent.Location = new System.Drawing.Point(40, 40);
            this.extraMenuContent.Name = "extraMenuContent";
            this.extraMenuContent.Size = new System.Drawing.Size(483, 414);
            this.extraMenuContent.TabIndex = 14;
            // 
            // seoTabPage
            // 
            this.seoTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.seoTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.seoTabPage.Controls.Add(this.groupControl7);
            this.seoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.seoTabPage.Name = "seoTabPage";
            this.seoTabPage.Size = new System.Drawing.Size(564, 495);
            this.seoTabPage.Text = "Google";
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.seoContent);
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl7.Location = new System.Drawing.Point(0, 0);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(564, 495);
            this.groupControl7.TabIndex = 0;
            this.groupControl7.Text = "Google";
            // 
            // seoContent
            // 
            this.seoContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.seoContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.seoContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.seoContent.Appearance.Options.UseBackColor = true;
            this.seoContent.Appearance.Options.UseFont = true;
            this.seoContent.Appearance.Options.UseForeColor = true;
            this.seoContent.AutoScrollPositionX = 0;
            this.seoContent.AutoScrollPositionY = 0;
            this.seoContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seoContent.Location = new System.Drawing.Point(40, 40);
            this.seoContent.Name = "seoContent";
            this.seoContent.Size = new System.Drawing.Size(483, 414);
            this.seoContent.TabIndex = 6;
            // 
            // openGraphTabPage
            // 
            this.openGraphTabPage.Controls.Add(this.openGraphGroupControl);
            this.openGraphTabPage.Name = "openGraphTabPage";
            this.openGraphTabPage.Size = new System.Drawing.Size(564, 495);
            this.openGraphTabPage.Text = "Open Graph";
            // 
            // openGraphGroupControl
            // 
            this.openGraphGroupControl.Controls.Add(this.openGraphContent);
            this.openGraphGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openGraphGroupControl.Location = new System.Drawing.Point(0, 0);
            this.openGraphGroupControl.Name = "openGraphGroupControl";
            this.openGraphGroupControl.Size = new System.Drawing.Size(564, 495);
            this.openGraphGroupControl.TabIndex = 1;
            this.openGraphGroupControl.Text = "Open Graph";
            // 
            // openGraphContent
            // 
            this.openGraphContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.openGraphContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.openGraphContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.openGraphContent.Appearance.Options.UseBackColor = true;
            this.openGraphContent.Appearance.Options.UseFont = true;
            this.openGraphContent.Appearance.Options.UseForeColor = true;
            this.openGraphContent.AutoScrollPositionX = 0;
            this.openGraphContent.AutoScrollPositionY = 0;
            this.openGraphContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openGraphContent.Location = new System.Drawing.Point(40, 40);
            this.openGraphContent.Name = "openGraphContent";
            this.openGraphContent.Size = new System.Drawing.Size(483, 414);
            this.openGraphContent.TabIndex = 0;
            // 
            // iconsTabPage
            // 
            this.iconsTabPage.Controls.Add(this.iconsGroupControl);
            this.iconsTabPage.Name = "iconsTabPage";
            this.iconsTabPage.Size = new System.Drawing.Size(564, 495);
            this.iconsTabPage.Text = "Icons";
            // 
            // iconsGroupControl
            // 
            this.iconsGroupControl.Controls.Add(this.faviconsEtAlContent);
            this.iconsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.iconsGroupControl.Name = "iconsGroupControl";
            this.iconsGroupControl.Size = new System.Drawing.Size(564, 495);
            this.iconsGroupControl.TabIndex = 2;
            this.iconsGroupControl.Text = "Icons";
            // 
            // faviconsEtAlContent
            // 
            this.faviconsEtAlContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.faviconsEtAlContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.faviconsEtAlContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.faviconsEtAlContent.Appearance.Options.UseBackColor = true;
            this.faviconsEtAlContent.Appearance.Options.UseFont = true;
            this.faviconsEtAlContent.Appearance.Options.UseForeColor = true;
            this.faviconsEtAlContent.AutoScrollPositionX = 0;
            this.faviconsEtAlContent.AutoScrollPositionY = 0;
            this.faviconsEtAlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faviconsEtAlContent.Location = new System.Drawing.Point(40, 40);
            this.faviconsEtAlContent.Name = "faviconsEtAlContent";
            this.faviconsEtAlContent.Size = new System.Drawing.Size(483, 414);
            this.faviconsEtAlContent.TabIndex = 0;
            // 
            // cssTabPage
            // 
            this.cssTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.cssTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.cssTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
            this.cssTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.cssTabPage.Name = "cssTabPage";
            this.cssTabPage.Size = new System.Drawing.Size(564, 495);
            this.cssTabPage.Text = "CSS";
            // 
            // myGroupControlForArrowDialogs1
            // 
            this.myGroupControlForArrowDialogs1.Controls.Add(this.cssContent);
            this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
            this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(564, 495);
            this.myGroupControlForArrowDialogs1.TabIndex = 0;
            this.myGroupControlForArrowDialogs1.Text = "CSS";
            // 
            // cssContent
            // 
            this.cssContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cssContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cssContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.cssContent.Appearance.Options.UseBackColor = true;
            this.cssContent.Appearance.Options.UseFont = true;
            this.cssContent.Appearance.Options.UseForeColor = true;
            this.cssContent.AutoScrollPositionX = 0;
            this.cssContent.AutoScrollPositionY = 0;
            this.cssContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cssContent.Location = new System.Drawing.Point(40, 40);
            this.cssContent.Name = "cssContent";
            this.cssContent.Size = new System.Drawing.Size(483, 414);
            this.cssContent.TabIndex = 0;
            // 
            // serverTabPage
            // 
            this.serverTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.serverTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.serverTabPage.Controls.Add(this.myGroupControlForArrowDialogs2);
            this.serverTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.serverTabPage.Name = "serverTabPage";
            this.serverTabPage.Size = new System.Drawing.Size(564, 495);
            this.serverTabPage.Text = "Server";
            // 
            // myGroupControlForArrowDialogs2
            // 
            this.myGroupControlForArrowDialogs2.Controls.Add(this.serverContent);
            this.myGroupControlForArrowDialogs2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControlForArrowDialogs2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControlForArrowDialogs2.Name = "myGroupControlForArrowDialogs2";
            this.myGroupControlForArrowDialogs2.Size = new System.Drawing.Size(564, 495);
            this.myGroupControlForArrowDialogs2.TabIndex = 1;
            this.myGroupControlForArrowDialogs2.Text = "Server";
            // 
            // serverContent
            // 
            this.serverContent.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.serverContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.serverContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.serverContent.Appearance.Options.UseBackColor = true;
            this.serverContent.Appearance.Options.UseFont = true;
            this.serverContent.Appearance.Options.UseForeColor = true;
            this.serverContent.AutoScrollPositionX = 0;
            this.serverContent.AutoScrollPositionY = 0;
            this.serverContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverContent.Location = new System.Drawing.Point(40, 40);
            this.serverContent.Name = "serverContent";
            this.serverContent.Size = new System.Drawing.Size(483, 414);
            this.serverContent.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(591, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(492, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 521);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(705, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(705, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // ConfigureWebProjectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(705, 565);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.projectConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(707, 597);
            this.Name = "ConfigureWebProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigureWebProjectForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigureWebProjectForm_Load);
            this.Shown += new System.EventHandler(this.ConfigureWebProjectForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.projectConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.nameTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.extraMenuTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.seoTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.openGraphTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.openGraphGroupControl)).EndInit();
            this.openGraphGroupControl.ResumeLayout(false);
            this.iconsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconsGroupControl)).EndInit();
            this.iconsGroupControl.ResumeLayout(false);
            this.cssTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
            this.myGroupControlForArrowDialogs1.ResumeLayout(false);
            this.serverTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).EndInit();
            this.myGroupControlForArrowDialogs2.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl projectConfigurationTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage nameTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage extraMenuTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage seoTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl7;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage cssTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage serverTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControlForArrowDialogs2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
        private ConfigureWebProjectNameContentControl nameContent;
        private ConfigureWebProjectExtraMenuContentControl extraMenuContent;
        private ConfigureWebProjectSeoContentControl seoContent;
        private ConfigureWebProjectCssContentControl cssContent;
        private ConfigureWebProjectServerContentControl serverContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage openGraphTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs openGraphGroupControl;
        private ConfigureWebProjectOpenGraphContentControl openGraphContent;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage iconsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs iconsGroupControl;
        private ConfigureWebProjectFaviconsEtAlContentControl faviconsEtAlContent;
    }
}
