namespace NorvoFen.Main.Project.Configuration
{
	partial class ConfigureWebProjectForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureWebProjectForm));
			this.projectConfigurationTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
			this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
			this.nameTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.norvoFenFooterLinkPictureBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.checkBoxSearchFieldVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.showCopyrightCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxLogoVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.showNorvoFenFooterLinkCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.webNameSloganTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.checkBoxWebsiteNameVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.WebsiteNameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.extraMenuTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.name6TextBox = new ExtraMenuLinkSelectButtonEdit();
			this.name5TextBox = new ExtraMenuLinkSelectButtonEdit();
			this.name3TextBox = new ExtraMenuLinkSelectButtonEdit();
			this.name4TextBox = new ExtraMenuLinkSelectButtonEdit();
			this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.name2TextBox = new ExtraMenuLinkSelectButtonEdit();
			this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.name1TextBox = new ExtraMenuLinkSelectButtonEdit();
			this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl20 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl18 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.labelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.checkBoxExtraMenuVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxBreadcrumbsVisible = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.seoTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.groupControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.myInfoSmallPictureBox2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.myInfoSmallPictureBox3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.myInfoSmallPictureBox1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
			this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.analyticsTrackingCodeMemoEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
			this.generateGoogleSitemapCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.robotsTxtContentMemoEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
			this.wantRobotsTxtCheckEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.cssTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.extendedHtmlLabel1 = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel();
			this.globalCssEditor = new NorvoFen.RuntimeGui.MiscControls.ScintillaSyntaxColoringEditorControl();
			this.serverTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
			this.myGroupControlForArrowDialogs2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
			this.buttonServerBackup = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton();
			this.extendedHtmlLabel2 = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel();
			this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			this.buttonQuickPreview = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.projectConfigurationTabPageSelectorControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.nameTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.norvoFenFooterLinkPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxSearchFieldVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.showCopyrightCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxLogoVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.showNorvoFenFooterLinkCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.webNameSloganTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.webNameSloganTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxWebsiteNameVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WebsiteNameTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WebsiteNameTextBox.Properties)).BeginInit();
			this.extraMenuTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.name6TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name6TextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name5TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name5TextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name3TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name3TextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name4TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name4TextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name2TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name2TextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name1TextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.name1TextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxExtraMenuVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxBreadcrumbsVisible.Properties)).BeginInit();
			this.seoTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.analyticsTrackingCodeMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.generateGoogleSitemapCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.robotsTxtContentMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wantRobotsTxtCheckEdit.Properties)).BeginInit();
			this.cssTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).BeginInit();
			this.myGroupControlForArrowDialogs1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.globalCssEditor)).BeginInit();
			this.serverTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).BeginInit();
			this.myGroupControlForArrowDialogs2.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// projectConfigurationTabPageSelectorControl
			// 
			this.projectConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.projectConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
			this.projectConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
			this.projectConfigurationTabPageSelectorControl.Name = "projectConfigurationTabPageSelectorControl";
			this.projectConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(174, 521);
			this.projectConfigurationTabPageSelectorControl.TabIndex = 0;
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(174, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.nameTabPage;
			this.tabControl.Size = new System.Drawing.Size(531, 521);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.nameTabPage,
            this.extraMenuTabPage,
            this.seoTabPage,
            this.cssTabPage,
            this.serverTabPage});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// nameTabPage
			// 
			this.nameTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.nameTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.nameTabPage.Controls.Add(this.groupControl1);
			this.nameTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.nameTabPage.Name = "nameTabPage";
			this.nameTabPage.Size = new System.Drawing.Size(531, 521);
			this.nameTabPage.Text = "Elemente";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.norvoFenFooterLinkPictureBox);
			this.groupControl1.Controls.Add(this.checkBoxSearchFieldVisible);
			this.groupControl1.Controls.Add(this.showCopyrightCheckEdit);
			this.groupControl1.Controls.Add(this.checkBoxLogoVisible);
			this.groupControl1.Controls.Add(this.showNorvoFenFooterLinkCheckEdit);
			this.groupControl1.Controls.Add(this.webNameSloganTextBox);
			this.groupControl1.Controls.Add(this.checkBoxWebsiteNameVisible);
			this.groupControl1.Controls.Add(this.WebsiteNameTextBox);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(531, 521);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Elemente";
			// 
			// norvoFenFooterLinkPictureBox
			// 
			this.norvoFenFooterLinkPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.norvoFenFooterLinkPictureBox.EnableOwnToolTip = true;
			this.norvoFenFooterLinkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("norvoFenFooterLinkPictureBox.Image")));
			this.norvoFenFooterLinkPictureBox.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.norvoFenFooterLinkPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.norvoFenFooterLinkPictureBox.Location = new System.Drawing.Point(285, 268);
			this.norvoFenFooterLinkPictureBox.Name = "norvoFenFooterLinkPictureBox";
			this.norvoFenFooterLinkPictureBox.Size = new System.Drawing.Size(16, 16);
			this.norvoFenFooterLinkPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.norvoFenFooterLinkPictureBox.TabIndex = 93;
			this.norvoFenFooterLinkPictureBox.TabStop = false;
			this.norvoFenFooterLinkPictureBox.ToolTipText = null;
			this.norvoFenFooterLinkPictureBox.Click += new System.EventHandler(this.norvoFenFooterLinkPictureBox_Click);
			// 
			// checkBoxSearchFieldVisible
			// 
			this.checkBoxSearchFieldVisible.Location = new System.Drawing.Point(31, 203);
			this.checkBoxSearchFieldVisible.Name = "checkBoxSearchFieldVisible";
			this.checkBoxSearchFieldVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkBoxSearchFieldVisible.Properties.Appearance.Options.UseFont = true;
			this.checkBoxSearchFieldVisible.Properties.AutoWidth = true;
			this.checkBoxSearchFieldVisible.Properties.Caption = "Suchfeld anzeigen";
			this.checkBoxSearchFieldVisible.Size = new System.Drawing.Size(132, 19);
			this.checkBoxSearchFieldVisible.TabIndex = 4;
			this.checkBoxSearchFieldVisible.CheckedChanged += new System.EventHandler(this.checkBoxSearchFieldVisible_CheckedChanged);
			// 
			// showCopyrightCheckEdit
			// 
			this.showCopyrightCheckEdit.Location = new System.Drawing.Point(31, 242);
			this.showCopyrightCheckEdit.Name = "showCopyrightCheckEdit";
			this.showCopyrightCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.showCopyrightCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.showCopyrightCheckEdit.Properties.AutoWidth = true;
			this.showCopyrightCheckEdit.Properties.Caption = "Copyright anzeigen";
			this.showCopyrightCheckEdit.Size = new System.Drawing.Size(142, 19);
			this.showCopyrightCheckEdit.TabIndex = 5;
			this.showCopyrightCheckEdit.CheckedChanged += new System.EventHandler(this.checkBoxSearchFieldVisible_CheckedChanged);
			// 
			// checkBoxLogoVisible
			// 
			this.checkBoxLogoVisible.Location = new System.Drawing.Point(31, 63);
			this.checkBoxLogoVisible.Name = "checkBoxLogoVisible";
			this.checkBoxLogoVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkBoxLogoVisible.Properties.Appearance.Options.UseFont = true;
			this.checkBoxLogoVisible.Properties.AutoWidth = true;
			this.checkBoxLogoVisible.Properties.Caption = "Logo anzeigen";
			this.checkBoxLogoVisible.Size = new System.Drawing.Size(112, 19);
			this.checkBoxLogoVisible.TabIndex = 0;
			this.checkBoxLogoVisible.CheckedChanged += new System.EventHandler(this.checkBoxSearchFieldVisible_CheckedChanged);
			// 
			// showNorvoFenFooterLinkCheckEdit
			// 
			this.showNorvoFenFooterLinkCheckEdit.Location = new System.Drawing.Point(31, 266);
			this.showNorvoFenFooterLinkCheckEdit.Name = "showNorvoFenFooterLinkCheckEdit";
			this.showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.showNorvoFenFooterLinkCheckEdit.Properties.AutoWidth = true;
			this.showNorvoFenFooterLinkCheckEdit.Properties.Caption = "\"Erstellt mit NorvoFen\" anzeigen";
			this.showNorvoFenFooterLinkCheckEdit.Size = new System.Drawing.Size(246, 19);
			this.showNorvoFenFooterLinkCheckEdit.TabIndex = 6;
			this.showNorvoFenFooterLinkCheckEdit.CheckedChanged += new System.EventHandler(this.checkBoxSearchFieldVisible_CheckedChanged);
			// 
			// webNameSloganTextBox
			// 
			this.webNameSloganTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webNameSloganTextBox.CueText = "Ein kurzer Slogan";
			this.webNameSloganTextBox.Location = new System.Drawing.Point(56, 152);
			this.webNameSloganTextBox.Name = "webNameSloganTextBox";
			this.webNameSloganTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.webNameSloganTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.webNameSloganTextBox.Properties.Appearance.Options.UseFont = true;
			this.webNameSloganTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.webNameSloganTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.webNameSloganTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.webNameSloganTextBox.Properties.AutoHeight = false;
			this.webNameSloganTextBox.Properties.NullValuePrompt = null;
			this.webNameSloganTextBox.Size = new System.Drawing.Size(443, 30);
			this.webNameSloganTextBox.TabIndex = 3;
			this.webNameSloganTextBox.EditValueChanged += new System.EventHandler(this.webNameSloganTextBox_EditValueChanged);
			// 
			// checkBoxWebsiteNameVisible
			// 
			this.checkBoxWebsiteNameVisible.Location = new System.Drawing.Point(31, 89);
			this.checkBoxWebsiteNameVisible.Name = "checkBoxWebsiteNameVisible";
			this.checkBoxWebsiteNameVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkBoxWebsiteNameVisible.Properties.Appearance.Options.UseFont = true;
			this.checkBoxWebsiteNameVisible.Properties.AutoWidth = true;
			this.checkBoxWebsiteNameVisible.Properties.Caption = "Website-Name anzeigen:";
			this.checkBoxWebsiteNameVisible.Size = new System.Drawing.Size(175, 19);
			this.checkBoxWebsiteNameVisible.TabIndex = 1;
			this.checkBoxWebsiteNameVisible.CheckedChanged += new System.EventHandler(this.checkBoxWebsiteNameVisible_CheckedChanged);
			// 
			// WebsiteNameTextBox
			// 
			this.WebsiteNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.WebsiteNameTextBox.CueText = "Name";
			this.WebsiteNameTextBox.Location = new System.Drawing.Point(56, 115);
			this.WebsiteNameTextBox.Name = "WebsiteNameTextBox";
			this.WebsiteNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.WebsiteNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.WebsiteNameTextBox.Properties.Appearance.Options.UseFont = true;
			this.WebsiteNameTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.WebsiteNameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.WebsiteNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.WebsiteNameTextBox.Properties.AutoHeight = false;
			this.WebsiteNameTextBox.Properties.NullValuePrompt = null;
			this.WebsiteNameTextBox.Size = new System.Drawing.Size(443, 30);
			this.WebsiteNameTextBox.TabIndex = 2;
			this.WebsiteNameTextBox.EditValueChanged += new System.EventHandler(this.WebsiteNameTextBox_EditValueChanged);
			// 
			// extraMenuTabPage
			// 
			this.extraMenuTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.extraMenuTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.extraMenuTabPage.Controls.Add(this.groupControl5);
			this.extraMenuTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.extraMenuTabPage.Name = "extraMenuTabPage";
			this.extraMenuTabPage.Size = new System.Drawing.Size(531, 521);
			this.extraMenuTabPage.Text = "Zusatz-Links";
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.name6TextBox);
			this.groupControl5.Controls.Add(this.name5TextBox);
			this.groupControl5.Controls.Add(this.name3TextBox);
			this.groupControl5.Controls.Add(this.name4TextBox);
			this.groupControl5.Controls.Add(this.myLabelControl4);
			this.groupControl5.Controls.Add(this.name2TextBox);
			this.groupControl5.Controls.Add(this.myLabelControl3);
			this.groupControl5.Controls.Add(this.name1TextBox);
			this.groupControl5.Controls.Add(this.myLabelControl2);
			this.groupControl5.Controls.Add(this.labelControl20);
			this.groupControl5.Controls.Add(this.labelControl18);
			this.groupControl5.Controls.Add(this.labelControl6);
			this.groupControl5.Controls.Add(this.checkBoxExtraMenuVisible);
			this.groupControl5.Controls.Add(this.checkBoxBreadcrumbsVisible);
			this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl5.Location = new System.Drawing.Point(0, 0);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(531, 521);
			this.groupControl5.TabIndex = 0;
			this.groupControl5.Text = "Links";
			// 
			// name6TextBox
			// 
			this.name6TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.name6TextBox.CueText = "Angezeigter Name";
			this.name6TextBox.Location = new System.Drawing.Point(101, 300);
			this.name6TextBox.Name = "name6TextBox";
			this.name6TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name6TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.name6TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.name6TextBox.Properties.Appearance.Options.UseFont = true;
			this.name6TextBox.Properties.Appearance.Options.UseForeColor = true;
			this.name6TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.name6TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.name6TextBox.Properties.AutoHeight = false;
			this.name6TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name6TextBox.Properties.NullValuePrompt = null;
			this.name6TextBox.Size = new System.Drawing.Size(398, 30);
			this.name6TextBox.TabIndex = 13;
			this.name6TextBox.Changed += new System.EventHandler(this.name6TextBox_Changed);
			this.name6TextBox.EditValueChanged += new System.EventHandler(this.name6TextBox_EditValueChanged);
			// 
			// name5TextBox
			// 
			this.name5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.name5TextBox.CueText = "Angezeigter Name";
			this.name5TextBox.Location = new System.Drawing.Point(101, 263);
			this.name5TextBox.Name = "name5TextBox";
			this.name5TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name5TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.name5TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.name5TextBox.Properties.Appearance.Options.UseFont = true;
			this.name5TextBox.Properties.Appearance.Options.UseForeColor = true;
			this.name5TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.name5TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.name5TextBox.Properties.AutoHeight = false;
			this.name5TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name5TextBox.Properties.NullValuePrompt = null;
			this.name5TextBox.Size = new System.Drawing.Size(398, 30);
			this.name5TextBox.TabIndex = 11;
			this.name5TextBox.Changed += new System.EventHandler(this.name5TextBox_Changed);
			this.name5TextBox.EditValueChanged += new System.EventHandler(this.name5TextBox_EditValueChanged);
			// 
			// name3TextBox
			// 
			this.name3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.name3TextBox.CueText = "Angezeigter Name";
			this.name3TextBox.Location = new System.Drawing.Point(101, 189);
			this.name3TextBox.Name = "name3TextBox";
			this.name3TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name3TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.name3TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.name3TextBox.Properties.Appearance.Options.UseFont = true;
			this.name3TextBox.Properties.Appearance.Options.UseForeColor = true;
			this.name3TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.name3TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.name3TextBox.Properties.AutoHeight = false;
			this.name3TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name3TextBox.Properties.NullValuePrompt = null;
			this.name3TextBox.Size = new System.Drawing.Size(398, 30);
			this.name3TextBox.TabIndex = 7;
			this.name3TextBox.Changed += new System.EventHandler(this.buttonSelectLink3_Changed);
			this.name3TextBox.EditValueChanged += new System.EventHandler(this.name3TextBox_EditValueChanged);
			// 
			// name4TextBox
			// 
			this.name4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.name4TextBox.CueText = "Angezeigter Name";
			this.name4TextBox.Location = new System.Drawing.Point(101, 226);
			this.name4TextBox.Name = "name4TextBox";
			this.name4TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name4TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.name4TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.name4TextBox.Properties.Appearance.Options.UseFont = true;
			this.name4TextBox.Properties.Appearance.Options.UseForeColor = true;
			this.name4TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.name4TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.name4TextBox.Properties.AutoHeight = false;
			this.name4TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name4TextBox.Properties.NullValuePrompt = null;
			this.name4TextBox.Size = new System.Drawing.Size(398, 30);
			this.name4TextBox.TabIndex = 9;
			this.name4TextBox.Changed += new System.EventHandler(this.name4TextBox_Changed);
			this.name4TextBox.EditValueChanged += new System.EventHandler(this.name4TextBox_EditValueChanged);
			// 
			// myLabelControl4
			// 
			this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl4.Appearance.Options.UseFont = true;
			this.myLabelControl4.Appearance.Options.UseForeColor = true;
			this.myLabelControl4.IsGrayed = false;
			this.myLabelControl4.Location = new System.Drawing.Point(53, 304);
			this.myLabelControl4.Name = "myLabelControl4";
			this.myLabelControl4.Size = new System.Drawing.Size(40, 19);
			this.myLabelControl4.TabIndex = 12;
			this.myLabelControl4.Text = "Link 6:";
			// 
			// name2TextBox
			// 
			this.name2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.name2TextBox.CueText = "Angezeigter Name";
			this.name2TextBox.Location = new System.Drawing.Point(101, 152);
			this.name2TextBox.Name = "name2TextBox";
			this.name2TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name2TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.name2TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.name2TextBox.Properties.Appearance.Options.UseFont = true;
			this.name2TextBox.Properties.Appearance.Options.UseForeColor = true;
			this.name2TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.name2TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.name2TextBox.Properties.AutoHeight = false;
			this.name2TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name2TextBox.Properties.NullValuePrompt = null;
			this.name2TextBox.Size = new System.Drawing.Size(398, 30);
			this.name2TextBox.TabIndex = 5;
			this.name2TextBox.Changed += new System.EventHandler(this.buttonSelectLink2_Changed);
			this.name2TextBox.EditValueChanged += new System.EventHandler(this.name2TextBox_EditValueChanged);
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl3.Appearance.Options.UseFont = true;
			this.myLabelControl3.Appearance.Options.UseForeColor = true;
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(53, 267);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(40, 19);
			this.myLabelControl3.TabIndex = 10;
			this.myLabelControl3.Text = "Link 5:";
			// 
			// name1TextBox
			// 
			this.name1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.name1TextBox.CueText = "Angezeigter Name";
			this.name1TextBox.Location = new System.Drawing.Point(101, 115);
			this.name1TextBox.Name = "name1TextBox";
			this.name1TextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name1TextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.name1TextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.name1TextBox.Properties.Appearance.Options.UseFont = true;
			this.name1TextBox.Properties.Appearance.Options.UseForeColor = true;
			this.name1TextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.name1TextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.name1TextBox.Properties.AutoHeight = false;
			this.name1TextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.name1TextBox.Properties.NullValuePrompt = null;
			this.name1TextBox.Size = new System.Drawing.Size(398, 30);
			this.name1TextBox.TabIndex = 3;
			this.name1TextBox.Changed += new System.EventHandler(this.buttonSelectLink1_Changed);
			this.name1TextBox.EditValueChanged += new System.EventHandler(this.name1TextBox_EditValueChanged);
			// 
			// myLabelControl2
			// 
			this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl2.Appearance.Options.UseFont = true;
			this.myLabelControl2.Appearance.Options.UseForeColor = true;
			this.myLabelControl2.IsGrayed = false;
			this.myLabelControl2.Location = new System.Drawing.Point(53, 230);
			this.myLabelControl2.Name = "myLabelControl2";
			this.myLabelControl2.Size = new System.Drawing.Size(40, 19);
			this.myLabelControl2.TabIndex = 8;
			this.myLabelControl2.Text = "Link 4:";
			// 
			// labelControl20
			// 
			this.labelControl20.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl20.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.labelControl20.Appearance.Options.UseFont = true;
			this.labelControl20.Appearance.Options.UseForeColor = true;
			this.labelControl20.IsGrayed = false;
			this.labelControl20.Location = new System.Drawing.Point(53, 193);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(40, 19);
			this.labelControl20.TabIndex = 6;
			this.labelControl20.Text = "Link 3:";
			// 
			// labelControl18
			// 
			this.labelControl18.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl18.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.labelControl18.Appearance.Options.UseFont = true;
			this.labelControl18.Appearance.Options.UseForeColor = true;
			this.labelControl18.IsGrayed = false;
			this.labelControl18.Location = new System.Drawing.Point(53, 156);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(40, 19);
			this.labelControl18.TabIndex = 4;
			this.labelControl18.Text = "Link 2:";
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.labelControl6.Appearance.Options.UseFont = true;
			this.labelControl6.Appearance.Options.UseForeColor = true;
			this.labelControl6.IsGrayed = false;
			this.labelControl6.Location = new System.Drawing.Point(53, 119);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(40, 19);
			this.labelControl6.TabIndex = 2;
			this.labelControl6.Text = "Link 1:";
			// 
			// checkBoxExtraMenuVisible
			// 
			this.checkBoxExtraMenuVisible.Location = new System.Drawing.Point(31, 89);
			this.checkBoxExtraMenuVisible.Name = "checkBoxExtraMenuVisible";
			this.checkBoxExtraMenuVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkBoxExtraMenuVisible.Properties.Appearance.Options.UseFont = true;
			this.checkBoxExtraMenuVisible.Properties.AutoWidth = true;
			this.checkBoxExtraMenuVisible.Properties.Caption = "Zusatz-Links anzeigen";
			this.checkBoxExtraMenuVisible.Size = new System.Drawing.Size(158, 19);
			this.checkBoxExtraMenuVisible.TabIndex = 1;
			this.checkBoxExtraMenuVisible.CheckedChanged += new System.EventHandler(this.myCheckEdit1_CheckedChanged);
			// 
			// checkBoxBreadcrumbsVisible
			// 
			this.checkBoxBreadcrumbsVisible.Location = new System.Drawing.Point(31, 63);
			this.checkBoxBreadcrumbsVisible.Name = "checkBoxBreadcrumbsVisible";
			this.checkBoxBreadcrumbsVisible.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkBoxBreadcrumbsVisible.Properties.Appearance.Options.UseFont = true;
			this.checkBoxBreadcrumbsVisible.Properties.AutoWidth = true;
			this.checkBoxBreadcrumbsVisible.Properties.Caption = "Navigationspfad anzeigen";
			this.checkBoxBreadcrumbsVisible.Size = new System.Drawing.Size(180, 19);
			this.checkBoxBreadcrumbsVisible.TabIndex = 0;
			this.checkBoxBreadcrumbsVisible.CheckedChanged += new System.EventHandler(this.checkBoxBreadcrumbNavigationVisible_CheckedChanged);
			// 
			// seoTabPage
			// 
			this.seoTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.seoTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.seoTabPage.Controls.Add(this.groupControl7);
			this.seoTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.seoTabPage.Name = "seoTabPage";
			this.seoTabPage.Size = new System.Drawing.Size(531, 521);
			this.seoTabPage.Text = "Suchmaschinen";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.myInfoSmallPictureBox2);
			this.groupControl7.Controls.Add(this.myInfoSmallPictureBox3);
			this.groupControl7.Controls.Add(this.myInfoSmallPictureBox1);
			this.groupControl7.Controls.Add(this.myLabelControl1);
			this.groupControl7.Controls.Add(this.analyticsTrackingCodeMemoEdit);
			this.groupControl7.Controls.Add(this.generateGoogleSitemapCheckEdit);
			this.groupControl7.Controls.Add(this.robotsTxtContentMemoEdit);
			this.groupControl7.Controls.Add(this.wantRobotsTxtCheckEdit);
			this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl7.Location = new System.Drawing.Point(0, 0);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(531, 521);
			this.groupControl7.TabIndex = 0;
			this.groupControl7.Text = "Google";
			// 
			// myInfoSmallPictureBox2
			// 
			this.myInfoSmallPictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.myInfoSmallPictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myInfoSmallPictureBox2.EnableOwnToolTip = true;
			this.myInfoSmallPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("myInfoSmallPictureBox2.Image")));
			this.myInfoSmallPictureBox2.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.myInfoSmallPictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myInfoSmallPictureBox2.Location = new System.Drawing.Point(215, 391);
			this.myInfoSmallPictureBox2.Name = "myInfoSmallPictureBox2";
			this.myInfoSmallPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.myInfoSmallPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.myInfoSmallPictureBox2.TabIndex = 93;
			this.myInfoSmallPictureBox2.TabStop = false;
			this.myInfoSmallPictureBox2.ToolTipText = null;
			this.myInfoSmallPictureBox2.Click += new System.EventHandler(this.myInfoSmallPictureBox2_Click);
			// 
			// myInfoSmallPictureBox3
			// 
			this.myInfoSmallPictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myInfoSmallPictureBox3.EnableOwnToolTip = true;
			this.myInfoSmallPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("myInfoSmallPictureBox3.Image")));
			this.myInfoSmallPictureBox3.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.myInfoSmallPictureBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myInfoSmallPictureBox3.Location = new System.Drawing.Point(191, 64);
			this.myInfoSmallPictureBox3.Name = "myInfoSmallPictureBox3";
			this.myInfoSmallPictureBox3.Size = new System.Drawing.Size(16, 16);
			this.myInfoSmallPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.myInfoSmallPictureBox3.TabIndex = 92;
			this.myInfoSmallPictureBox3.TabStop = false;
			this.myInfoSmallPictureBox3.ToolTipText = null;
			this.myInfoSmallPictureBox3.Click += new System.EventHandler(this.myInfoSmallPictureBox3_Click);
			// 
			// myInfoSmallPictureBox1
			// 
			this.myInfoSmallPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.myInfoSmallPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.myInfoSmallPictureBox1.EnableOwnToolTip = true;
			this.myInfoSmallPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("myInfoSmallPictureBox1.Image")));
			this.myInfoSmallPictureBox1.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
			this.myInfoSmallPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myInfoSmallPictureBox1.Location = new System.Drawing.Point(215, 364);
			this.myInfoSmallPictureBox1.Name = "myInfoSmallPictureBox1";
			this.myInfoSmallPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.myInfoSmallPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.myInfoSmallPictureBox1.TabIndex = 92;
			this.myInfoSmallPictureBox1.TabStop = false;
			this.myInfoSmallPictureBox1.ToolTipText = null;
			this.myInfoSmallPictureBox1.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(31, 63);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(152, 19);
			this.myLabelControl1.TabIndex = 0;
			this.myLabelControl1.Text = "Analytics-Tracking-Code:";
			// 
			// analyticsTrackingCodeMemoEdit
			// 
			this.analyticsTrackingCodeMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.analyticsTrackingCodeMemoEdit.CueText = "Aus Google Analytics oder Piwik einfügen";
			this.analyticsTrackingCodeMemoEdit.Location = new System.Drawing.Point(59, 85);
			this.analyticsTrackingCodeMemoEdit.Name = "analyticsTrackingCodeMemoEdit";
			this.analyticsTrackingCodeMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.analyticsTrackingCodeMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.analyticsTrackingCodeMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.analyticsTrackingCodeMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.analyticsTrackingCodeMemoEdit.Properties.NullValuePrompt = null;
			this.analyticsTrackingCodeMemoEdit.Size = new System.Drawing.Size(440, 263);
			this.analyticsTrackingCodeMemoEdit.TabIndex = 1;
			this.analyticsTrackingCodeMemoEdit.EditValueChanged += new System.EventHandler(this.robotsTxtContentMemoEdit_EditValueChanged);
			// 
			// generateGoogleSitemapCheckEdit
			// 
			this.generateGoogleSitemapCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.generateGoogleSitemapCheckEdit.Location = new System.Drawing.Point(31, 363);
			this.generateGoogleSitemapCheckEdit.Name = "generateGoogleSitemapCheckEdit";
			this.generateGoogleSitemapCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.generateGoogleSitemapCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.generateGoogleSitemapCheckEdit.Properties.AutoWidth = true;
			this.generateGoogleSitemapCheckEdit.Properties.Caption = "Google-Sitemap erstellen";
			this.generateGoogleSitemapCheckEdit.Size = new System.Drawing.Size(177, 19);
			this.generateGoogleSitemapCheckEdit.TabIndex = 3;
			// 
			// robotsTxtContentMemoEdit
			// 
			this.robotsTxtContentMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.robotsTxtContentMemoEdit.CueText = "Inhalt der robots.txt-Datei";
			this.robotsTxtContentMemoEdit.Location = new System.Drawing.Point(59, 415);
			this.robotsTxtContentMemoEdit.Name = "robotsTxtContentMemoEdit";
			this.robotsTxtContentMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.robotsTxtContentMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.robotsTxtContentMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.robotsTxtContentMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.robotsTxtContentMemoEdit.Properties.NullValuePrompt = null;
			this.robotsTxtContentMemoEdit.Size = new System.Drawing.Size(440, 67);
			this.robotsTxtContentMemoEdit.TabIndex = 5;
			this.robotsTxtContentMemoEdit.EditValueChanged += new System.EventHandler(this.robotsTxtContentMemoEdit_EditValueChanged);
			// 
			// wantRobotsTxtCheckEdit
			// 
			this.wantRobotsTxtCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.wantRobotsTxtCheckEdit.Location = new System.Drawing.Point(31, 389);
			this.wantRobotsTxtCheckEdit.Name = "wantRobotsTxtCheckEdit";
			this.wantRobotsTxtCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.wantRobotsTxtCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.wantRobotsTxtCheckEdit.Properties.AutoWidth = true;
			this.wantRobotsTxtCheckEdit.Properties.Caption = "robots.txt-Datei erstellen:";
			this.wantRobotsTxtCheckEdit.Size = new System.Drawing.Size(178, 19);
			this.wantRobotsTxtCheckEdit.TabIndex = 4;
			this.wantRobotsTxtCheckEdit.CheckedChanged += new System.EventHandler(this.wantRobotsTxtCheckEdit_CheckedChanged);
			// 
			// cssTabPage
			// 
			this.cssTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.cssTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.cssTabPage.Controls.Add(this.myGroupControlForArrowDialogs1);
			this.cssTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.cssTabPage.Name = "cssTabPage";
			this.cssTabPage.Size = new System.Drawing.Size(531, 521);
			this.cssTabPage.Text = "CSS";
			// 
			// myGroupControlForArrowDialogs1
			// 
			this.myGroupControlForArrowDialogs1.Controls.Add(this.extendedHtmlLabel1);
			this.myGroupControlForArrowDialogs1.Controls.Add(this.globalCssEditor);
			this.myGroupControlForArrowDialogs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myGroupControlForArrowDialogs1.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs1.Name = "myGroupControlForArrowDialogs1";
			this.myGroupControlForArrowDialogs1.Size = new System.Drawing.Size(531, 521);
			this.myGroupControlForArrowDialogs1.TabIndex = 0;
			this.myGroupControlForArrowDialogs1.Text = "CSS";
			// 
			// extendedHtmlLabel1
			// 
			this.extendedHtmlLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.extendedHtmlLabel1.AutoScroll = true;
			this.extendedHtmlLabel1.AutoScrollMinSize = new System.Drawing.Size(468, 30);
			this.extendedHtmlLabel1.BackColor = System.Drawing.Color.Transparent;
			this.extendedHtmlLabel1.BaseStylesheet = null;
			this.extendedHtmlLabel1.ControlValue = "<small>Geben Sie hier CSS-Formatierungen an (inklusive &lt;style&gt;-Tag), die im &l" +
    "t;head&gt;-Bereich jeder Seite ausgegeben werden. <a href=\"{online-command-InfoGl" +
    "obalCss}\">Weitere Infos</a></small>";
			this.extendedHtmlLabel1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.extendedHtmlLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.extendedHtmlLabel1.Location = new System.Drawing.Point(31, 65);
			this.extendedHtmlLabel1.Name = "extendedHtmlLabel1";
			this.extendedHtmlLabel1.Size = new System.Drawing.Size(468, 33);
			this.extendedHtmlLabel1.TabIndex = 94;
			this.extendedHtmlLabel1.Text = "<small>Geben Sie hier CSS-Formatierungen an (inklusive &lt;style&gt;-Tag), die im &l" +
    "t;head&gt;-Bereich jeder Seite ausgegeben werden. <a href=\"{online-command-InfoGl" +
    "obalCss}\">Weitere Infos</a></small>";
			// 
			// globalCssEditor
			// 
			this.globalCssEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.globalCssEditor.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.globalCssEditor.Location = new System.Drawing.Point(31, 116);
			this.globalCssEditor.Name = "globalCssEditor";
			this.globalCssEditor.Padding = new System.Windows.Forms.Padding(0);
			this.globalCssEditor.Size = new System.Drawing.Size(468, 373);
			this.globalCssEditor.TabIndex = 0;
			this.globalCssEditor.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.globalCssEditor_EditorKeyDown);
			// 
			// serverTabPage
			// 
			this.serverTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.serverTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.serverTabPage.Controls.Add(this.myGroupControlForArrowDialogs2);
			this.serverTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.serverTabPage.Name = "serverTabPage";
			this.serverTabPage.Size = new System.Drawing.Size(531, 521);
			this.serverTabPage.Text = "Server";
			// 
			// myGroupControlForArrowDialogs2
			// 
			this.myGroupControlForArrowDialogs2.Controls.Add(this.buttonServerBackup);
			this.myGroupControlForArrowDialogs2.Controls.Add(this.extendedHtmlLabel2);
			this.myGroupControlForArrowDialogs2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myGroupControlForArrowDialogs2.Location = new System.Drawing.Point(0, 0);
			this.myGroupControlForArrowDialogs2.Name = "myGroupControlForArrowDialogs2";
			this.myGroupControlForArrowDialogs2.Size = new System.Drawing.Size(531, 521);
			this.myGroupControlForArrowDialogs2.TabIndex = 1;
			this.myGroupControlForArrowDialogs2.Text = "Server";
			// 
			// buttonServerBackup
			// 
			this.buttonServerBackup.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonServerBackup.Appearance.Options.UseFont = true;
			this.buttonServerBackup.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonServerBackup.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonServerBackup.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonServerBackup.Location = new System.Drawing.Point(31, 106);
			this.buttonServerBackup.Name = "buttonServerBackup";
			this.buttonServerBackup.Size = new System.Drawing.Size(199, 28);
			this.buttonServerBackup.TabIndex = 95;
			this.buttonServerBackup.Text = "Server-Dashboard anzeigen";
			this.buttonServerBackup.WantDrawFocusRectangle = false;
			this.buttonServerBackup.Click += new System.EventHandler(this.buttonServerBackup_Click);
			// 
			// extendedHtmlLabel2
			// 
			this.extendedHtmlLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.extendedHtmlLabel2.AutoScroll = true;
			this.extendedHtmlLabel2.AutoScrollMinSize = new System.Drawing.Size(465, 15);
			this.extendedHtmlLabel2.BackColor = System.Drawing.Color.Transparent;
			this.extendedHtmlLabel2.BaseStylesheet = null;
			this.extendedHtmlLabel2.ControlValue = "<small>Konfigurieren Sie weitere Einstellungen Ihrer Website online im Browser. <" +
    "a href=\"{online-command-ServerBackend}\">Weitere Infos</a></small>";
			this.extendedHtmlLabel2.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.extendedHtmlLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.extendedHtmlLabel2.Location = new System.Drawing.Point(31, 65);
			this.extendedHtmlLabel2.Name = "extendedHtmlLabel2";
			this.extendedHtmlLabel2.Size = new System.Drawing.Size(465, 17);
			this.extendedHtmlLabel2.TabIndex = 94;
			this.extendedHtmlLabel2.Text = "<small>Konfigurieren Sie weitere Einstellungen Ihrer Website online im Browser. <" +
    "a href=\"{online-command-ServerBackend}\">Weitere Infos</a></small>";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCancel.Location = new System.Drawing.Point(598, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(93, 28);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonOK.Location = new System.Drawing.Point(500, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(93, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonQuickPreview);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.formBottomPanel1.Location = new System.Drawing.Point(0, 521);
			this.formBottomPanel1.Name = "formBottomPanel1";
			this.formBottomPanel1.Size = new System.Drawing.Size(705, 44);
			this.formBottomPanel1.TabIndex = 1;
			// 
			// buttonQuickPreview
			// 
			this.buttonQuickPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonQuickPreview.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonQuickPreview.Appearance.Options.UseFont = true;
			this.buttonQuickPreview.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonQuickPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonQuickPreview.ImageOptions.Image")));
			this.buttonQuickPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonQuickPreview.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonQuickPreview.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonQuickPreview.Location = new System.Drawing.Point(12, 8);
			this.buttonQuickPreview.Name = "buttonQuickPreview";
			this.buttonQuickPreview.Size = new System.Drawing.Size(28, 28);
			this.buttonQuickPreview.TabIndex = 8;
			this.buttonQuickPreview.ToolTip = "Vorschau (F5)";
			this.buttonQuickPreview.Click += new System.EventHandler(this.buttonQuickPreview_Click);
			// 
			// ConfigureWebProjectForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(705, 565);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.projectConfigurationTabPageSelectorControl);
			this.Controls.Add(this.formBottomPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigureWebProjectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einstellungen";
			this.Load += new System.EventHandler(this.ConfigureWebProjectForm_Load);
			this.Shown += new System.EventHandler(this.ConfigureWebProjectForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.projectConfigurationTabPageSelectorControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.nameTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.norvoFenFooterLinkPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxSearchFieldVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.showCopyrightCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxLogoVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.showNorvoFenFooterLinkCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.webNameSloganTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.webNameSloganTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxWebsiteNameVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WebsiteNameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WebsiteNameTextBox)).EndInit();
			this.extraMenuTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.groupControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.name6TextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name6TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name5TextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name5TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name3TextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name3TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name4TextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name4TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name2TextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name2TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name1TextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.name1TextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxExtraMenuVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxBreadcrumbsVisible.Properties)).EndInit();
			this.seoTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.groupControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myInfoSmallPictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.analyticsTrackingCodeMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.generateGoogleSitemapCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.robotsTxtContentMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wantRobotsTxtCheckEdit.Properties)).EndInit();
			this.cssTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs1)).EndInit();
			this.myGroupControlForArrowDialogs1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.globalCssEditor)).EndInit();
			this.serverTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myGroupControlForArrowDialogs2)).EndInit();
			this.myGroupControlForArrowDialogs2.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl
	        projectConfigurationTabPageSelectorControl;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage nameTabPage;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage extraMenuTabPage;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs
	        groupControl5;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage seoTabPage;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs
	        groupControl7;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit WebsiteNameTextBox;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit webNameSloganTextBox;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxSearchFieldVisible;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxBreadcrumbsVisible;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxWebsiteNameVisible;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit showNorvoFenFooterLinkCheckEdit;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit robotsTxtContentMemoEdit;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit wantRobotsTxtCheckEdit;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit generateGoogleSitemapCheckEdit;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxExtraMenuVisible;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit showCopyrightCheckEdit;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkBoxLogoVisible;

	    private ExtraMenuLinkSelectButtonEdit name3TextBox;

	    private ExtraMenuLinkSelectButtonEdit name2TextBox;

	    private ExtraMenuLinkSelectButtonEdit name1TextBox;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl20;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl18;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl6;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit analyticsTrackingCodeMemoEdit;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox
	        myInfoSmallPictureBox1;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox
	        myInfoSmallPictureBox2;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox
	        myInfoSmallPictureBox3;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyInfoSmallPictureBox
	        norvoFenFooterLinkPictureBox;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage cssTabPage;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs
	        myGroupControlForArrowDialogs1;

	    private NorvoFen.RuntimeGui.MiscControls.ScintillaSyntaxColoringEditorControl globalCssEditor;

	    private NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel extendedHtmlLabel1;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton
	        buttonQuickPreview;

	    private ExtraMenuLinkSelectButtonEdit name6TextBox;

	    private ExtraMenuLinkSelectButtonEdit name5TextBox;

	    private ExtraMenuLinkSelectButtonEdit name4TextBox;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage serverTabPage;

	    private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs
	        myGroupControlForArrowDialogs2;
		private NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel extendedHtmlLabel2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog.MyInDialogButton buttonServerBackup;
	}
}
