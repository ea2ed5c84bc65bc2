namespace NorvoFen.Main.Pages.Edit
{
	partial class PageEditForm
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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pageConfigurationTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
			this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
			this.pageSettingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.pageContent = new NorvoFen.Main.Pages.Edit.PageEditPageContentControl();
			this.seoSettingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.myGroupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.seoContent = new NorvoFen.Main.Pages.Edit.PageEditSeoContentControl();
			this.openGraphTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.openGraphGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.openGraphContent = new NorvoFen.Main.Pages.Edit.PageEditOpenGraphContentControl();
			this.visibilitySettingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl10 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.visibilityContent = new NorvoFen.Main.Pages.Edit.PageEditVisibilityContentControl();
			this.areasTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.areasGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.areasContent = new NorvoFen.Main.Pages.Edit.PageEditAreasContentControl();
			this.attributesTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.attributesContent = new NorvoFen.Main.Pages.Edit.PageEditAttributesContentControl();
			this.permissionsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.permissionsEditControl = new NorvoFen.Main.Pages.Permissions.PagePermissionsEditUserControl();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
			((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.pageSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.seoSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
			this.myGroupControl1.SuspendLayout();
			this.openGraphTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.openGraphGroupControl)).BeginInit();
			this.openGraphGroupControl.SuspendLayout();
			this.visibilitySettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
			this.groupControl10.SuspendLayout();
			this.areasTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.areasGroupControl)).BeginInit();
			this.areasGroupControl.SuspendLayout();
			this.attributesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			this.permissionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pageConfigurationTabPageSelectorControl
			// 
			this.pageConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.pageConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 1);
			this.pageConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
			this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
			this.pageConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(158, 490);
			this.pageConfigurationTabPageSelectorControl.TabIndex = 0;
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(158, 1);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.pageSettingsTabPage;
			this.tabControl.Size = new System.Drawing.Size(616, 490);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSettingsTabPage,
            this.seoSettingsTabPage,
            this.openGraphTabPage,
            this.visibilitySettingsTabPage,
            this.areasTabPage,
            this.attributesTabPage,
            this.permissionsTabPage});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// pageSettingsTabPage
			// 
			this.pageSettingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.pageSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.pageSettingsTabPage.Controls.Add(this.groupControl1);
			this.pageSettingsTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.pageSettingsTabPage.Name = "pageSettingsTabPage";
			this.pageSettingsTabPage.Size = new System.Drawing.Size(614, 465);
			this.pageSettingsTabPage.Text = "Name && SEO";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.pageContent);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(614, 465);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Name";
			// 
			// pageContent
			// 
			this.pageContent.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pageContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.pageContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.pageContent.Appearance.Options.UseBackColor = true;
			this.pageContent.Appearance.Options.UseFont = true;
			this.pageContent.Appearance.Options.UseForeColor = true;
			this.pageContent.AutoScrollPositionX = 0;
			this.pageContent.AutoScrollPositionY = 0;
			this.pageContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageContent.Location = new System.Drawing.Point(40, 40);
			this.pageContent.Name = "pageContent";
			this.pageContent.Size = new System.Drawing.Size(533, 384);
			this.pageContent.TabIndex = 12;
			// 
			// seoSettingsTabPage
			// 
			this.seoSettingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.seoSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.seoSettingsTabPage.Controls.Add(this.myGroupControl1);
			this.seoSettingsTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.seoSettingsTabPage.Name = "seoSettingsTabPage";
			this.seoSettingsTabPage.Size = new System.Drawing.Size(614, 465);
			this.seoSettingsTabPage.Text = "Google";
			// 
			// myGroupControl1
			// 
			this.myGroupControl1.Controls.Add(this.seoContent);
			this.myGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
			this.myGroupControl1.Name = "myGroupControl1";
			this.myGroupControl1.Size = new System.Drawing.Size(614, 465);
			this.myGroupControl1.TabIndex = 0;
			this.myGroupControl1.Tag = "Google";
			this.myGroupControl1.Text = "Google";
			// 
			// seoContent
			// 
			this.seoContent.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.seoContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.seoContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.seoContent.Appearance.Options.UseBackColor = true;
			this.seoContent.Appearance.Options.UseFont = true;
			this.seoContent.Appearance.Options.UseForeColor = true;
			this.seoContent.AutoScrollPositionX = 0;
			this.seoContent.AutoScrollPositionY = 0;
			this.seoContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.seoContent.Location = new System.Drawing.Point(40, 40);
			this.seoContent.Name = "seoContent";
			this.seoContent.Size = new System.Drawing.Size(533, 384);
			this.seoContent.TabIndex = 14;
			// 
			// openGraphTabPage
			// 
			this.openGraphTabPage.Controls.Add(this.openGraphGroupControl);
			this.openGraphTabPage.Name = "openGraphTabPage";
			this.openGraphTabPage.Size = new System.Drawing.Size(614, 465);
			this.openGraphTabPage.Text = "Open Graph";
			// 
			// openGraphGroupControl
			// 
			this.openGraphGroupControl.Controls.Add(this.openGraphContent);
			this.openGraphGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.openGraphGroupControl.Location = new System.Drawing.Point(0, 0);
			this.openGraphGroupControl.Name = "openGraphGroupControl";
			this.openGraphGroupControl.Size = new System.Drawing.Size(614, 465);
			this.openGraphGroupControl.TabIndex = 1;
			this.openGraphGroupControl.Tag = "Open Graph";
			this.openGraphGroupControl.Text = "Open Graph";
			// 
			// openGraphContent
			// 
			this.openGraphContent.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.openGraphContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.openGraphContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.openGraphContent.Appearance.Options.UseBackColor = true;
			this.openGraphContent.Appearance.Options.UseFont = true;
			this.openGraphContent.Appearance.Options.UseForeColor = true;
			this.openGraphContent.AutoScrollPositionX = 0;
			this.openGraphContent.AutoScrollPositionY = 0;
			this.openGraphContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.openGraphContent.Location = new System.Drawing.Point(40, 40);
			this.openGraphContent.Name = "openGraphContent";
			this.openGraphContent.Size = new System.Drawing.Size(533, 384);
			this.openGraphContent.TabIndex = 0;
			// 
			// visibilitySettingsTabPage
			// 
			this.visibilitySettingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.visibilitySettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.visibilitySettingsTabPage.Controls.Add(this.groupControl10);
			this.visibilitySettingsTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.visibilitySettingsTabPage.Name = "visibilitySettingsTabPage";
			this.visibilitySettingsTabPage.Size = new System.Drawing.Size(614, 465);
			this.visibilitySettingsTabPage.Tag = "";
			this.visibilitySettingsTabPage.Text = "Sichtbarkeit";
			// 
			// groupControl10
			// 
			this.groupControl10.Controls.Add(this.visibilityContent);
			this.groupControl10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl10.Location = new System.Drawing.Point(0, 0);
			this.groupControl10.Name = "groupControl10";
			this.groupControl10.Size = new System.Drawing.Size(614, 465);
			this.groupControl10.TabIndex = 0;
			this.groupControl10.Text = "Sichtbarkeit";
			// 
			// visibilityContent
			// 
			this.visibilityContent.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.visibilityContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.visibilityContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.visibilityContent.Appearance.Options.UseBackColor = true;
			this.visibilityContent.Appearance.Options.UseFont = true;
			this.visibilityContent.Appearance.Options.UseForeColor = true;
			this.visibilityContent.AutoScrollPositionX = 0;
			this.visibilityContent.AutoScrollPositionY = 0;
			this.visibilityContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.visibilityContent.Location = new System.Drawing.Point(40, 40);
			this.visibilityContent.Name = "visibilityContent";
			this.visibilityContent.Size = new System.Drawing.Size(533, 384);
			this.visibilityContent.TabIndex = 8;
			// 
			// areasTabPage
			// 
			this.areasTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.areasTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.areasTabPage.Controls.Add(this.areasGroupControl);
			this.areasTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.areasTabPage.Name = "areasTabPage";
			this.areasTabPage.Size = new System.Drawing.Size(614, 465);
			this.areasTabPage.Text = "Bereiche";
			// 
			// areasGroupControl
			// 
			this.areasGroupControl.Controls.Add(this.areasContent);
			this.areasGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.areasGroupControl.Location = new System.Drawing.Point(0, 0);
			this.areasGroupControl.Name = "areasGroupControl";
			this.areasGroupControl.Size = new System.Drawing.Size(614, 465);
			this.areasGroupControl.TabIndex = 0;
			this.areasGroupControl.Text = "Bereiche";
			// 
			// areasContent
			// 
			this.areasContent.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.areasContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.areasContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.areasContent.Appearance.Options.UseBackColor = true;
			this.areasContent.Appearance.Options.UseFont = true;
			this.areasContent.Appearance.Options.UseForeColor = true;
			this.areasContent.AutoScrollPositionX = 0;
			this.areasContent.AutoScrollPositionY = 0;
			this.areasContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.areasContent.Location = new System.Drawing.Point(40, 40);
			this.areasContent.Name = "areasContent";
			this.areasContent.Size = new System.Drawing.Size(533, 384);
			this.areasContent.TabIndex = 30;
			// 
			// attributesTabPage
			// 
			this.attributesTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.attributesTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.attributesTabPage.Controls.Add(this.groupControl7);
			this.attributesTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.attributesTabPage.Name = "attributesTabPage";
			this.attributesTabPage.Size = new System.Drawing.Size(614, 465);
			this.attributesTabPage.Tag = "1";
			this.attributesTabPage.Text = "Attribute";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.attributesContent);
			this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl7.Location = new System.Drawing.Point(0, 0);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(614, 465);
			this.groupControl7.TabIndex = 0;
			this.groupControl7.Text = "Attribute";
			// 
			// attributesContent
			// 
			this.attributesContent.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.attributesContent.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.attributesContent.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.attributesContent.Appearance.Options.UseBackColor = true;
			this.attributesContent.Appearance.Options.UseFont = true;
			this.attributesContent.Appearance.Options.UseForeColor = true;
			this.attributesContent.AutoScrollPositionX = 0;
			this.attributesContent.AutoScrollPositionY = 0;
			this.attributesContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attributesContent.Location = new System.Drawing.Point(40, 40);
			this.attributesContent.Name = "attributesContent";
			this.attributesContent.Size = new System.Drawing.Size(533, 384);
			this.attributesContent.TabIndex = 5;
			// 
			// permissionsTabPage
			// 
			this.permissionsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.permissionsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.permissionsTabPage.Controls.Add(this.groupControl5);
			this.permissionsTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.permissionsTabPage.Name = "permissionsTabPage";
			this.permissionsTabPage.Size = new System.Drawing.Size(614, 465);
			this.permissionsTabPage.Tag = "1";
			this.permissionsTabPage.Text = "Berechtigungen";
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.permissionsEditControl);
			this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl5.Location = new System.Drawing.Point(0, 0);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(614, 465);
			this.groupControl5.TabIndex = 0;
			this.groupControl5.Text = "Rechte";
			// 
			// permissionsEditControl
			// 
			this.permissionsEditControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.permissionsEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.permissionsEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.permissionsEditControl.Appearance.Options.UseBackColor = true;
			this.permissionsEditControl.Appearance.Options.UseFont = true;
			this.permissionsEditControl.Appearance.Options.UseForeColor = true;
			this.permissionsEditControl.AutoScrollPositionX = 0;
			this.permissionsEditControl.AutoScrollPositionY = 0;
			this.permissionsEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.permissionsEditControl.Location = new System.Drawing.Point(40, 40);
			this.permissionsEditControl.Margin = new System.Windows.Forms.Padding(0);
			this.permissionsEditControl.Name = "permissionsEditControl";
			this.permissionsEditControl.Size = new System.Drawing.Size(533, 384);
			this.permissionsEditControl.TabIndex = 0;
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 491);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(774, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(660, 9);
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
			this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(561, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// formTopHorizontalLine
			// 
			this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
			this.formTopHorizontalLine.Name = "formTopHorizontalLine";
			this.formTopHorizontalLine.Size = new System.Drawing.Size(774, 1);
			this.formTopHorizontalLine.TabIndex = 3;
			// 
			// PageEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(774, 535);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.formTopHorizontalLine);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Seite";
			this.Load += new System.EventHandler(this.PageEditFormNew_Load);
			this.Shown += new System.EventHandler(this.PageEditForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.pageSettingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.seoSettingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
			this.myGroupControl1.ResumeLayout(false);
			this.openGraphTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.openGraphGroupControl)).EndInit();
			this.openGraphGroupControl.ResumeLayout(false);
			this.visibilitySettingsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
			this.groupControl10.ResumeLayout(false);
			this.areasTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.areasGroupControl)).EndInit();
			this.areasGroupControl.ResumeLayout(false);
			this.attributesTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.permissionsTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage pageSettingsTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage permissionsTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl5;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage attributesTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl7;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage visibilitySettingsTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl10;
		private NorvoFen.Main.Pages.Permissions.PagePermissionsEditUserControl permissionsEditControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage seoSettingsTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage areasTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs areasGroupControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
		private PageEditPageContentControl pageContent;
		private PageEditSeoContentControl seoContent;
		private PageEditVisibilityContentControl visibilityContent;
		private PageEditAreasContentControl areasContent;
		private PageEditAttributesContentControl attributesContent;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage openGraphTabPage;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs openGraphGroupControl;
		private PageEditOpenGraphContentControl openGraphContent;
	}
}
