namespace NorvoFen.Main.PageItems.Styles
{
    public partial class PageItemStyleEditForm : SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageItemStyleEditForm));
            this.styleFieldsEditControl = new PageItemStyleFieldsEditUserControl();
            this.largeImagePreviewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.styleFieldsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sortPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.sortDescendingCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.sortComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl13 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.uiNameTextEdit = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.advancedTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.buttonLargeImageOptions = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.popupMenuLargeImage = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonSelectLargeImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoLargeImage = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.descriptionTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.rootCategoryComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.categoryComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.advanced2TabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl3 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.allowedAreasTextBox = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.hideHeadlineCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.isLruCapableCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.isInlineEditingStyleCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.treatAsWidgetCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.includeInRssFeedByDefaultCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.nameRequiredCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.hideMainLabelCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl11 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.lineUserControl3 = new SolsaRel.General.LineUserControl();
            this.useOverflowYCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.normalOrderPositionControl = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.overflowYValueControl = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.defaultViewTextName = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.overflowYTypeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.advanced3TabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl4 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.dialogCaptionTextEdit = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.canResizeDialogCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.limitArticlesCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.setDialogHeightCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.limitArticlesSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.dialogHeightSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.setDialogWidthCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.dialogHeightTypeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.dialogWidthSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.dialogWidthTypeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.manufacturerTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.defaultsMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.canEntailCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.includeInSiteSearchIndexCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.isUserSelectableCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.cacheArticleCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.defaultsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.requiredLicenseComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.visibilityComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.metaInfoComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.manufacturer2TabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl5 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.xtraScrollableControl1 = new SolsaRel.Skinning.CustomScrollable.MyScrollableControl();
            this.infoLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.pageConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortPanel)).BeginInit();
            this.sortPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
            this.advancedTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
            this.myGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLargeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootCategoryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
            this.advanced2TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).BeginInit();
            this.myGroupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allowedAreasTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideHeadlineCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isLruCapableCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isInlineEditingStyleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatAsWidgetCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInRssFeedByDefaultCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameRequiredCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideMainLabelCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useOverflowYCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overflowYValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overflowYValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overflowYTypeComboBox.Properties)).BeginInit();
            this.advanced3TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl4)).BeginInit();
            this.myGroupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dialogCaptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogCaptionTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canResizeDialogCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitArticlesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogHeightCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitArticlesSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitArticlesSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogWidthCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthTypeComboBox.Properties)).BeginInit();
            this.manufacturerTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canEntailCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInSiteSearchIndexCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isUserSelectableCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cacheArticleCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requiredLicenseComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibilityComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaInfoComboBox.Properties)).BeginInit();
            this.manufacturer2TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl5)).BeginInit();
            this.myGroupControl5.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleFieldsEditControl
            // 
            this.styleFieldsEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.styleFieldsEditControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.styleFieldsEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.styleFieldsEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.styleFieldsEditControl.Appearance.Options.UseBackColor = true;
            this.styleFieldsEditControl.Appearance.Options.UseFont = true;
            this.styleFieldsEditControl.Appearance.Options.UseForeColor = true;
            this.styleFieldsEditControl.Location = new System.Drawing.Point(31, 162);
            this.styleFieldsEditControl.Margin = new System.Windows.Forms.Padding(0);
            this.styleFieldsEditControl.MinimumSize = new System.Drawing.Size(397, 172);
            this.styleFieldsEditControl.Name = "styleFieldsEditControl";
            this.styleFieldsEditControl.Size = new System.Drawing.Size(460, 243);
            this.styleFieldsEditControl.TabIndex = 5;
            // 
            // largeImagePreviewControl
            // 
            this.largeImagePreviewControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.largeImagePreviewControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.largeImagePreviewControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.largeImagePreviewControl.Appearance.Options.UseBackColor = true;
            this.largeImagePreviewControl.Appearance.Options.UseFont = true;
            this.largeImagePreviewControl.Appearance.Options.UseForeColor = true;
            this.largeImagePreviewControl.Image = null;
            this.largeImagePreviewControl.Location = new System.Drawing.Point(137, 188);
            this.largeImagePreviewControl.Name = "largeImagePreviewControl";
            this.largeImagePreviewControl.Size = new System.Drawing.Size(64, 64);
            this.largeImagePreviewControl.TabIndex = 11;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(186, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.xtraTabPage1;
            this.tabControl.Size = new System.Drawing.Size(523, 481);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.advancedTabPage,
            this.advanced2TabPage,
            this.advanced3TabPage,
            this.manufacturerTabPage,
            this.manufacturer2TabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(523, 481);
            this.xtraTabPage1.Text = "Einstellungen";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.styleFieldsLabel);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.sortPanel);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.styleFieldsEditControl);
            this.groupControl2.Controls.Add(this.uiNameTextEdit);
            this.groupControl2.Controls.Add(this.nameTextBox);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(523, 481);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Stil";
            // 
            // styleFieldsLabel
            // 
            this.styleFieldsLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.styleFieldsLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.styleFieldsLabel.IsGrayed = false;
            this.styleFieldsLabel.Location = new System.Drawing.Point(31, 140);
            this.styleFieldsLabel.Name = "styleFieldsLabel";
            this.styleFieldsLabel.Size = new System.Drawing.Size(59, 19);
            this.styleFieldsLabel.TabIndex = 4;
            this.styleFieldsLabel.Text = "Elemente:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(31, 68);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "&Name:";
            // 
            // sortPanel
            // 
            this.sortPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sortPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sortPanel.Appearance.Options.UseBackColor = true;
            this.sortPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sortPanel.Controls.Add(this.sortDescendingCheckBox);
            this.sortPanel.Controls.Add(this.sortComboBox);
            this.sortPanel.Controls.Add(this.labelControl4);
            this.sortPanel.Location = new System.Drawing.Point(31, 419);
            this.sortPanel.Name = "sortPanel";
            this.sortPanel.Size = new System.Drawing.Size(460, 31);
            this.sortPanel.TabIndex = 6;
            // 
            // sortDescendingCheckBox
            // 
            this.sortDescendingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sortDescendingCheckBox.Location = new System.Drawing.Point(368, 5);
            this.sortDescendingCheckBox.Name = "sortDescendingCheckBox";
            this.sortDescendingCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortDescendingCheckBox.Properties.Appearance.Options.UseFont = true;
            this.sortDescendingCheckBox.Properties.AutoWidth = true;
            this.sortDescendingCheckBox.Properties.Caption = "Absteigend";
            this.sortDescendingCheckBox.Size = new System.Drawing.Size(92, 19);
            this.sortDescendingCheckBox.TabIndex = 2;
            // 
            // sortComboBox
            // 
            this.sortComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sortComboBox.CueText = null;
            this.sortComboBox.Location = new System.Drawing.Point(80, 0);
            this.sortComboBox.Name = "sortComboBox";
            this.sortComboBox.Properties.AllowFocused = false;
            this.sortComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sortComboBox.Properties.Appearance.Options.UseFont = true;
            this.sortComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.sortComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sortComboBox.Properties.AutoHeight = false;
            this.sortComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sortComboBox.Properties.NullValuePrompt = null;
            this.sortComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.sortComboBox.Size = new System.Drawing.Size(283, 30);
            this.sortComboBox.TabIndex = 1;
            this.sortComboBox.SelectedIndexChanged += new System.EventHandler(this.sortComboBox_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl4.IsGrayed = false;
            this.labelControl4.Location = new System.Drawing.Point(0, 5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(58, 19);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "&Sortieren:";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl13.IsGrayed = false;
            this.labelControl13.Location = new System.Drawing.Point(31, 105);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(85, 19);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "&Anzeigename:";
            // 
            // uiNameTextEdit
            // 
            this.uiNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNameTextEdit.CueText = null;
            this.uiNameTextEdit.Location = new System.Drawing.Point(141, 100);
            this.uiNameTextEdit.Name = "uiNameTextEdit";
            this.uiNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.uiNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.uiNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.uiNameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.uiNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.uiNameTextEdit.Properties.AutoHeight = false;
            this.uiNameTextEdit.Properties.NullValuePrompt = null;
            this.uiNameTextEdit.Size = new System.Drawing.Size(350, 30);
            this.uiNameTextEdit.TabIndex = 3;
            this.uiNameTextEdit.EditValueChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.CueText = null;
            this.nameTextBox.Location = new System.Drawing.Point(141, 63);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Properties.ReadOnly = true;
            this.nameTextBox.Size = new System.Drawing.Size(350, 30);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // advancedTabPage
            // 
            this.advancedTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.advancedTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.advancedTabPage.Controls.Add(this.myGroupControl2);
            this.advancedTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.advancedTabPage.Name = "advancedTabPage";
            this.advancedTabPage.Size = new System.Drawing.Size(523, 481);
            this.advancedTabPage.Text = "Advanced settings";
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.buttonLargeImageOptions);
            this.myGroupControl2.Controls.Add(this.myLabelControl1);
            this.myGroupControl2.Controls.Add(this.labelControl2);
            this.myGroupControl2.Controls.Add(this.descriptionTextBox);
            this.myGroupControl2.Controls.Add(this.rootCategoryComboBox);
            this.myGroupControl2.Controls.Add(this.categoryComboBox);
            this.myGroupControl2.Controls.Add(this.largeImagePreviewControl);
            this.myGroupControl2.Controls.Add(this.labelControl8);
            this.myGroupControl2.Controls.Add(this.labelControl3);
            this.myGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl2.Name = "myGroupControl2";
            this.myGroupControl2.Size = new System.Drawing.Size(523, 481);
            this.myGroupControl2.TabIndex = 3;
            this.myGroupControl2.Text = "Erweitert";
            // 
            // buttonLargeImageOptions
            // 
            this.buttonLargeImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonLargeImageOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonLargeImageOptions.Appearance.Options.UseFont = true;
            this.buttonLargeImageOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonLargeImageOptions.DropDownControl = this.popupMenuLargeImage;
            this.buttonLargeImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonLargeImageOptions.Image")));
            this.buttonLargeImageOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonLargeImageOptions.Location = new System.Drawing.Point(205, 188);
            this.buttonLargeImageOptions.Name = "buttonLargeImageOptions";
            this.buttonLargeImageOptions.Size = new System.Drawing.Size(93, 28);
            this.buttonLargeImageOptions.TabIndex = 12;
            this.buttonLargeImageOptions.Text = "Optionen";
            // 
            // popupMenuLargeImage
            // 
            this.popupMenuLargeImage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectLargeImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoLargeImage)});
            this.popupMenuLargeImage.Manager = this.barManager;
            this.popupMenuLargeImage.Name = "popupMenuLargeImage";
            this.popupMenuLargeImage.BeforePopup += new System.ComponentModel.CancelEventHandler(this.largeImageOptionsContextMenuStrip_Opening);
            // 
            // buttonSelectLargeImage
            // 
            this.buttonSelectLargeImage.Caption = "Bild wählen";
            this.buttonSelectLargeImage.Id = 2;
            this.buttonSelectLargeImage.Name = "buttonSelectLargeImage";
            this.buttonSelectLargeImage.ShortcutKeyDisplayString = "48 x 48 Pixel";
            this.buttonSelectLargeImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.largeImageSelectImageToolStripMenuItem_Click);
            // 
            // buttonNoLargeImage
            // 
            this.buttonNoLargeImage.Caption = "Kein Bild";
            this.buttonNoLargeImage.Id = 3;
            this.buttonNoLargeImage.Name = "buttonNoLargeImage";
            this.buttonNoLargeImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.largeImageNoImageToolStripMenuItem_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonSelectLargeImage,
            this.buttonNoLargeImage});
            this.barManager.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(709, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 525);
            this.barDockControlBottom.Size = new System.Drawing.Size(709, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 525);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(709, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 525);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(31, 68);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(98, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "Hauptkategorie:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new System.Drawing.Point(31, 105);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 19);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "&Kategorie:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.CueText = null;
            this.descriptionTextBox.Location = new System.Drawing.Point(137, 137);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descriptionTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.descriptionTextBox.Properties.Appearance.Options.UseFont = true;
            this.descriptionTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.descriptionTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.descriptionTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descriptionTextBox.Properties.AutoHeight = false;
            this.descriptionTextBox.Properties.NullValuePrompt = null;
            this.descriptionTextBox.Size = new System.Drawing.Size(354, 30);
            this.descriptionTextBox.TabIndex = 5;
            this.descriptionTextBox.EditValueChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
            // 
            // rootCategoryComboBox
            // 
            this.rootCategoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rootCategoryComboBox.CueText = null;
            this.rootCategoryComboBox.Location = new System.Drawing.Point(137, 63);
            this.rootCategoryComboBox.Name = "rootCategoryComboBox";
            this.rootCategoryComboBox.Properties.AllowFocused = false;
            this.rootCategoryComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rootCategoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.rootCategoryComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.rootCategoryComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.rootCategoryComboBox.Properties.AutoHeight = false;
            this.rootCategoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rootCategoryComboBox.Properties.DropDownRows = 20;
            this.rootCategoryComboBox.Properties.NullValuePrompt = null;
            this.rootCategoryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.rootCategoryComboBox.Size = new System.Drawing.Size(354, 30);
            this.rootCategoryComboBox.TabIndex = 1;
            this.rootCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.rootCategoryComboBox_SelectedIndexChanged);
            this.rootCategoryComboBox.EditValueChanged += new System.EventHandler(this.rootCategoryComboBox_EditValueChanged);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryComboBox.CueText = null;
            this.categoryComboBox.Location = new System.Drawing.Point(137, 100);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Properties.AllowFocused = false;
            this.categoryComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.categoryComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.categoryComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.categoryComboBox.Properties.AutoHeight = false;
            this.categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.categoryComboBox.Properties.DropDownRows = 20;
            this.categoryComboBox.Properties.NullValuePrompt = null;
            this.categoryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.categoryComboBox.Size = new System.Drawing.Size(354, 30);
            this.categoryComboBox.TabIndex = 3;
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
            this.categoryComboBox.EditValueChanged += new System.EventHandler(this.categoryComboBox_TextUpdate);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl8.IsGrayed = false;
            this.labelControl8.Location = new System.Drawing.Point(31, 188);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(25, 19);
            this.labelControl8.TabIndex = 10;
            this.labelControl8.Text = "Bild:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl3.IsGrayed = false;
            this.labelControl3.Location = new System.Drawing.Point(31, 142);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(85, 19);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Beschreibung:";
            // 
            // advanced2TabPage
            // 
            this.advanced2TabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.advanced2TabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.advanced2TabPage.Controls.Add(this.myGroupControl3);
            this.advanced2TabPage.Margin = new System.Windows.Forms.Padding(0);
            this.advanced2TabPage.Name = "advanced2TabPage";
            this.advanced2TabPage.Size = new System.Drawing.Size(523, 481);
            this.advanced2TabPage.Text = "Advanced 2";
            // 
            // myGroupControl3
            // 
            this.myGroupControl3.Controls.Add(this.allowedAreasTextBox);
            this.myGroupControl3.Controls.Add(this.hideHeadlineCheckEdit);
            this.myGroupControl3.Controls.Add(this.isLruCapableCheckEdit);
            this.myGroupControl3.Controls.Add(this.isInlineEditingStyleCheckEdit);
            this.myGroupControl3.Controls.Add(this.treatAsWidgetCheckBox);
            this.myGroupControl3.Controls.Add(this.includeInRssFeedByDefaultCheckBox);
            this.myGroupControl3.Controls.Add(this.nameRequiredCheckEdit);
            this.myGroupControl3.Controls.Add(this.hideMainLabelCheckEdit);
            this.myGroupControl3.Controls.Add(this.labelControl11);
            this.myGroupControl3.Controls.Add(this.lineUserControl3);
            this.myGroupControl3.Controls.Add(this.useOverflowYCheckBox);
            this.myGroupControl3.Controls.Add(this.myLabelControl2);
            this.myGroupControl3.Controls.Add(this.labelControl9);
            this.myGroupControl3.Controls.Add(this.normalOrderPositionControl);
            this.myGroupControl3.Controls.Add(this.overflowYValueControl);
            this.myGroupControl3.Controls.Add(this.defaultViewTextName);
            this.myGroupControl3.Controls.Add(this.overflowYTypeComboBox);
            this.myGroupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl3.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl3.Name = "myGroupControl3";
            this.myGroupControl3.Size = new System.Drawing.Size(523, 481);
            this.myGroupControl3.TabIndex = 4;
            this.myGroupControl3.Text = "Erweitert 2";
            // 
            // allowedAreasTextBox
            // 
            this.allowedAreasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.allowedAreasTextBox.CueText = "One area per line. Leave empty for all.";
            this.allowedAreasTextBox.EditValue = "";
            this.allowedAreasTextBox.Location = new System.Drawing.Point(153, 100);
            this.allowedAreasTextBox.Name = "allowedAreasTextBox";
            this.allowedAreasTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.allowedAreasTextBox.Properties.Appearance.Options.UseFont = true;
            this.allowedAreasTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.allowedAreasTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.allowedAreasTextBox.Properties.NullValuePrompt = null;
            this.allowedAreasTextBox.Size = new System.Drawing.Size(338, 56);
            this.allowedAreasTextBox.TabIndex = 3;
            this.allowedAreasTextBox.UseOptimizedRendering = true;
            // 
            // hideHeadlineCheckEdit
            // 
            this.hideHeadlineCheckEdit.Location = new System.Drawing.Point(31, 273);
            this.hideHeadlineCheckEdit.Name = "hideHeadlineCheckEdit";
            this.hideHeadlineCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hideHeadlineCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.hideHeadlineCheckEdit.Properties.AutoWidth = true;
            this.hideHeadlineCheckEdit.Properties.Caption = "Überschrift-Textfeld (samt Beschriftung) ausblenden";
            this.hideHeadlineCheckEdit.Size = new System.Drawing.Size(339, 19);
            this.hideHeadlineCheckEdit.TabIndex = 10;
            // 
            // isLruCapableCheckEdit
            // 
            this.isLruCapableCheckEdit.Location = new System.Drawing.Point(31, 348);
            this.isLruCapableCheckEdit.Name = "isLruCapableCheckEdit";
            this.isLruCapableCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.isLruCapableCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.isLruCapableCheckEdit.Properties.AutoWidth = true;
            this.isLruCapableCheckEdit.Properties.Caption = "Kann in \"Zuletzt verwendet\"-Liste genutzt werden";
            this.isLruCapableCheckEdit.Size = new System.Drawing.Size(327, 19);
            this.isLruCapableCheckEdit.TabIndex = 13;
            // 
            // isInlineEditingStyleCheckEdit
            // 
            this.isInlineEditingStyleCheckEdit.Location = new System.Drawing.Point(31, 422);
            this.isInlineEditingStyleCheckEdit.Name = "isInlineEditingStyleCheckEdit";
            this.isInlineEditingStyleCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.isInlineEditingStyleCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.isInlineEditingStyleCheckEdit.Properties.AutoWidth = true;
            this.isInlineEditingStyleCheckEdit.Properties.Caption = "Ist expliziter Inline-Editing-Stil";
            this.isInlineEditingStyleCheckEdit.Size = new System.Drawing.Size(204, 19);
            this.isInlineEditingStyleCheckEdit.TabIndex = 16;
            // 
            // treatAsWidgetCheckBox
            // 
            this.treatAsWidgetCheckBox.Location = new System.Drawing.Point(31, 398);
            this.treatAsWidgetCheckBox.Name = "treatAsWidgetCheckBox";
            this.treatAsWidgetCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treatAsWidgetCheckBox.Properties.Appearance.Options.UseFont = true;
            this.treatAsWidgetCheckBox.Properties.AutoWidth = true;
            this.treatAsWidgetCheckBox.Properties.Caption = "Ist ein Widget";
            this.treatAsWidgetCheckBox.Size = new System.Drawing.Size(108, 19);
            this.treatAsWidgetCheckBox.TabIndex = 15;
            this.treatAsWidgetCheckBox.ToolTip = "Die Anzahl der Widgets ist je nach NorvoFen-Version begrenzt";
            // 
            // includeInRssFeedByDefaultCheckBox
            // 
            this.includeInRssFeedByDefaultCheckBox.Location = new System.Drawing.Point(31, 373);
            this.includeInRssFeedByDefaultCheckBox.Name = "includeInRssFeedByDefaultCheckBox";
            this.includeInRssFeedByDefaultCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includeInRssFeedByDefaultCheckBox.Properties.Appearance.Options.UseFont = true;
            this.includeInRssFeedByDefaultCheckBox.Properties.AutoWidth = true;
            this.includeInRssFeedByDefaultCheckBox.Properties.Caption = "Seitenelement in RSS-Feed einschließen";
            this.includeInRssFeedByDefaultCheckBox.Size = new System.Drawing.Size(263, 19);
            this.includeInRssFeedByDefaultCheckBox.TabIndex = 14;
            // 
            // nameRequiredCheckEdit
            // 
            this.nameRequiredCheckEdit.Location = new System.Drawing.Point(31, 323);
            this.nameRequiredCheckEdit.Name = "nameRequiredCheckEdit";
            this.nameRequiredCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameRequiredCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.nameRequiredCheckEdit.Properties.AutoWidth = true;
            this.nameRequiredCheckEdit.Properties.Caption = "Name muss eingegeben werden";
            this.nameRequiredCheckEdit.Size = new System.Drawing.Size(219, 19);
            this.nameRequiredCheckEdit.TabIndex = 12;
            // 
            // hideMainLabelCheckEdit
            // 
            this.hideMainLabelCheckEdit.Location = new System.Drawing.Point(31, 298);
            this.hideMainLabelCheckEdit.Name = "hideMainLabelCheckEdit";
            this.hideMainLabelCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hideMainLabelCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.hideMainLabelCheckEdit.Properties.AutoWidth = true;
            this.hideMainLabelCheckEdit.Properties.Caption = "Überschrift-Beschriftung ausblenden";
            this.hideMainLabelCheckEdit.Size = new System.Drawing.Size(246, 19);
            this.hideMainLabelCheckEdit.TabIndex = 11;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl11.IsGrayed = false;
            this.labelControl11.Location = new System.Drawing.Point(33, 203);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(74, 19);
            this.labelControl11.TabIndex = 7;
            this.labelControl11.Text = "Reihenfolge:";
            // 
            // lineUserControl3
            // 
            this.lineUserControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineUserControl3.Location = new System.Drawing.Point(33, 250);
            this.lineUserControl3.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl3.Name = "lineUserControl3";
            this.lineUserControl3.Size = new System.Drawing.Size(458, 1);
            this.lineUserControl3.TabIndex = 9;
            // 
            // useOverflowYCheckBox
            // 
            this.useOverflowYCheckBox.Location = new System.Drawing.Point(31, 163);
            this.useOverflowYCheckBox.Name = "useOverflowYCheckBox";
            this.useOverflowYCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.useOverflowYCheckBox.Properties.Appearance.Options.UseFont = true;
            this.useOverflowYCheckBox.Properties.AutoWidth = true;
            this.useOverflowYCheckBox.Properties.Caption = "Y-Überlauf:";
            this.useOverflowYCheckBox.Size = new System.Drawing.Size(92, 19);
            this.useOverflowYCheckBox.TabIndex = 4;
            this.useOverflowYCheckBox.CheckedChanged += new System.EventHandler(this.useOverflowYCheckBox_CheckedChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(31, 105);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(114, 19);
            this.myLabelControl2.TabIndex = 2;
            this.myLabelControl2.Text = "Zulässige Bereiche:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl9.IsGrayed = false;
            this.labelControl9.Location = new System.Drawing.Point(31, 68);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(101, 19);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "&Standardansicht:";
            // 
            // normalOrderPositionControl
            // 
            this.normalOrderPositionControl.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.normalOrderPositionControl.Location = new System.Drawing.Point(153, 200);
            this.normalOrderPositionControl.Name = "normalOrderPositionControl";
            this.normalOrderPositionControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.normalOrderPositionControl.Properties.Appearance.Options.UseFont = true;
            this.normalOrderPositionControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.normalOrderPositionControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.normalOrderPositionControl.Properties.AutoHeight = false;
            this.normalOrderPositionControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.normalOrderPositionControl.Properties.IsFloatValue = false;
            this.normalOrderPositionControl.Properties.Mask.EditMask = "N00";
            this.normalOrderPositionControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.normalOrderPositionControl.Properties.MinValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.normalOrderPositionControl.Size = new System.Drawing.Size(72, 30);
            this.normalOrderPositionControl.TabIndex = 8;
            // 
            // overflowYValueControl
            // 
            this.overflowYValueControl.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.overflowYValueControl.Location = new System.Drawing.Point(153, 163);
            this.overflowYValueControl.Name = "overflowYValueControl";
            this.overflowYValueControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.overflowYValueControl.Properties.Appearance.Options.UseFont = true;
            this.overflowYValueControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.overflowYValueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.overflowYValueControl.Properties.AutoHeight = false;
            this.overflowYValueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.overflowYValueControl.Properties.IsFloatValue = false;
            this.overflowYValueControl.Properties.Mask.EditMask = "N00";
            this.overflowYValueControl.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.overflowYValueControl.Size = new System.Drawing.Size(72, 30);
            this.overflowYValueControl.TabIndex = 5;
            // 
            // defaultViewTextName
            // 
            this.defaultViewTextName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultViewTextName.CueText = null;
            this.defaultViewTextName.Location = new System.Drawing.Point(153, 63);
            this.defaultViewTextName.Name = "defaultViewTextName";
            this.defaultViewTextName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.defaultViewTextName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.defaultViewTextName.Properties.Appearance.Options.UseFont = true;
            this.defaultViewTextName.Properties.Appearance.Options.UseForeColor = true;
            this.defaultViewTextName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.defaultViewTextName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.defaultViewTextName.Properties.AutoHeight = false;
            this.defaultViewTextName.Properties.NullValuePrompt = null;
            this.defaultViewTextName.Size = new System.Drawing.Size(338, 30);
            this.defaultViewTextName.TabIndex = 1;
            // 
            // overflowYTypeComboBox
            // 
            this.overflowYTypeComboBox.CueText = null;
            this.overflowYTypeComboBox.Location = new System.Drawing.Point(231, 163);
            this.overflowYTypeComboBox.Name = "overflowYTypeComboBox";
            this.overflowYTypeComboBox.Properties.AllowFocused = false;
            this.overflowYTypeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.overflowYTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.overflowYTypeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.overflowYTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.overflowYTypeComboBox.Properties.AutoHeight = false;
            this.overflowYTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.overflowYTypeComboBox.Properties.NullValuePrompt = null;
            this.overflowYTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.overflowYTypeComboBox.Size = new System.Drawing.Size(135, 30);
            this.overflowYTypeComboBox.TabIndex = 6;
            // 
            // advanced3TabPage
            // 
            this.advanced3TabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.advanced3TabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.advanced3TabPage.Controls.Add(this.myGroupControl4);
            this.advanced3TabPage.Margin = new System.Windows.Forms.Padding(0);
            this.advanced3TabPage.Name = "advanced3TabPage";
            this.advanced3TabPage.Size = new System.Drawing.Size(523, 481);
            this.advanced3TabPage.Text = "Advanced 3";
            // 
            // myGroupControl4
            // 
            this.myGroupControl4.Controls.Add(this.dialogCaptionTextEdit);
            this.myGroupControl4.Controls.Add(this.myLabelControl7);
            this.myGroupControl4.Controls.Add(this.myLabelControl6);
            this.myGroupControl4.Controls.Add(this.canResizeDialogCheckEdit);
            this.myGroupControl4.Controls.Add(this.limitArticlesCheckEdit);
            this.myGroupControl4.Controls.Add(this.setDialogHeightCheckEdit);
            this.myGroupControl4.Controls.Add(this.limitArticlesSpinEdit);
            this.myGroupControl4.Controls.Add(this.dialogHeightSpinEdit);
            this.myGroupControl4.Controls.Add(this.setDialogWidthCheckEdit);
            this.myGroupControl4.Controls.Add(this.dialogHeightTypeComboBox);
            this.myGroupControl4.Controls.Add(this.dialogWidthSpinEdit);
            this.myGroupControl4.Controls.Add(this.dialogWidthTypeComboBox);
            this.myGroupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl4.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl4.Name = "myGroupControl4";
            this.myGroupControl4.Size = new System.Drawing.Size(523, 481);
            this.myGroupControl4.TabIndex = 0;
            this.myGroupControl4.Text = "Erweitert 3";
            // 
            // dialogCaptionTextEdit
            // 
            this.dialogCaptionTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogCaptionTextEdit.CueText = "Leer für Standardwert";
            this.dialogCaptionTextEdit.Location = new System.Drawing.Point(137, 63);
            this.dialogCaptionTextEdit.Name = "dialogCaptionTextEdit";
            this.dialogCaptionTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dialogCaptionTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.dialogCaptionTextEdit.Properties.Appearance.Options.UseFont = true;
            this.dialogCaptionTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.dialogCaptionTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.dialogCaptionTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dialogCaptionTextEdit.Properties.AutoHeight = false;
            this.dialogCaptionTextEdit.Properties.NullValuePrompt = null;
            this.dialogCaptionTextEdit.Size = new System.Drawing.Size(354, 30);
            this.dialogCaptionTextEdit.TabIndex = 1;
            // 
            // myLabelControl7
            // 
            this.myLabelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl7.IsGrayed = false;
            this.myLabelControl7.Location = new System.Drawing.Point(215, 230);
            this.myLabelControl7.Name = "myLabelControl7";
            this.myLabelControl7.Size = new System.Drawing.Size(154, 19);
            this.myLabelControl7.TabIndex = 11;
            this.myLabelControl7.Text = "(Maximale Anzahl Artikel)";
            // 
            // myLabelControl6
            // 
            this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl6.IsGrayed = false;
            this.myLabelControl6.Location = new System.Drawing.Point(31, 68);
            this.myLabelControl6.Name = "myLabelControl6";
            this.myLabelControl6.Size = new System.Drawing.Size(65, 19);
            this.myLabelControl6.TabIndex = 0;
            this.myLabelControl6.Text = "Dialogtitel:";
            // 
            // canResizeDialogCheckEdit
            // 
            this.canResizeDialogCheckEdit.Location = new System.Drawing.Point(137, 189);
            this.canResizeDialogCheckEdit.Name = "canResizeDialogCheckEdit";
            this.canResizeDialogCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.canResizeDialogCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.canResizeDialogCheckEdit.Properties.AutoWidth = true;
            this.canResizeDialogCheckEdit.Properties.Caption = "Benutzer kann Dialoggröße ändern";
            this.canResizeDialogCheckEdit.Size = new System.Drawing.Size(237, 19);
            this.canResizeDialogCheckEdit.TabIndex = 8;
            // 
            // limitArticlesCheckEdit
            // 
            this.limitArticlesCheckEdit.Location = new System.Drawing.Point(31, 229);
            this.limitArticlesCheckEdit.Name = "limitArticlesCheckEdit";
            this.limitArticlesCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limitArticlesCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.limitArticlesCheckEdit.Properties.AutoWidth = true;
            this.limitArticlesCheckEdit.Properties.Caption = "Begrenzen:";
            this.limitArticlesCheckEdit.Size = new System.Drawing.Size(90, 19);
            this.limitArticlesCheckEdit.TabIndex = 9;
            this.limitArticlesCheckEdit.CheckedChanged += new System.EventHandler(this.setDialogHeightCheckEdit_CheckedChanged);
            // 
            // setDialogHeightCheckEdit
            // 
            this.setDialogHeightCheckEdit.Location = new System.Drawing.Point(28, 157);
            this.setDialogHeightCheckEdit.Name = "setDialogHeightCheckEdit";
            this.setDialogHeightCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.setDialogHeightCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.setDialogHeightCheckEdit.Properties.AutoWidth = true;
            this.setDialogHeightCheckEdit.Properties.Caption = "Dialoghöhe:";
            this.setDialogHeightCheckEdit.Size = new System.Drawing.Size(96, 19);
            this.setDialogHeightCheckEdit.TabIndex = 5;
            this.setDialogHeightCheckEdit.CheckedChanged += new System.EventHandler(this.setDialogHeightCheckEdit_CheckedChanged);
            // 
            // limitArticlesSpinEdit
            // 
            this.limitArticlesSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitArticlesSpinEdit.Location = new System.Drawing.Point(137, 226);
            this.limitArticlesSpinEdit.Name = "limitArticlesSpinEdit";
            this.limitArticlesSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limitArticlesSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.limitArticlesSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.limitArticlesSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.limitArticlesSpinEdit.Properties.AutoHeight = false;
            this.limitArticlesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.limitArticlesSpinEdit.Properties.IsFloatValue = false;
            this.limitArticlesSpinEdit.Properties.Mask.EditMask = "N00";
            this.limitArticlesSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.limitArticlesSpinEdit.Size = new System.Drawing.Size(72, 30);
            this.limitArticlesSpinEdit.TabIndex = 10;
            // 
            // dialogHeightSpinEdit
            // 
            this.dialogHeightSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dialogHeightSpinEdit.Location = new System.Drawing.Point(137, 152);
            this.dialogHeightSpinEdit.Name = "dialogHeightSpinEdit";
            this.dialogHeightSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dialogHeightSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.dialogHeightSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.dialogHeightSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dialogHeightSpinEdit.Properties.AutoHeight = false;
            this.dialogHeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dialogHeightSpinEdit.Properties.IsFloatValue = false;
            this.dialogHeightSpinEdit.Properties.Mask.EditMask = "N00";
            this.dialogHeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dialogHeightSpinEdit.Size = new System.Drawing.Size(72, 30);
            this.dialogHeightSpinEdit.TabIndex = 6;
            // 
            // setDialogWidthCheckEdit
            // 
            this.setDialogWidthCheckEdit.Location = new System.Drawing.Point(28, 120);
            this.setDialogWidthCheckEdit.Name = "setDialogWidthCheckEdit";
            this.setDialogWidthCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.setDialogWidthCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.setDialogWidthCheckEdit.Properties.AutoWidth = true;
            this.setDialogWidthCheckEdit.Properties.Caption = "Dialogbreite:";
            this.setDialogWidthCheckEdit.Size = new System.Drawing.Size(100, 19);
            this.setDialogWidthCheckEdit.TabIndex = 2;
            this.setDialogWidthCheckEdit.CheckedChanged += new System.EventHandler(this.setDialogWidthCheckEdit_CheckedChanged);
            // 
            // dialogHeightTypeComboBox
            // 
            this.dialogHeightTypeComboBox.CueText = null;
            this.dialogHeightTypeComboBox.Location = new System.Drawing.Point(215, 152);
            this.dialogHeightTypeComboBox.Name = "dialogHeightTypeComboBox";
            this.dialogHeightTypeComboBox.Properties.AllowFocused = false;
            this.dialogHeightTypeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dialogHeightTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dialogHeightTypeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.dialogHeightTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dialogHeightTypeComboBox.Properties.AutoHeight = false;
            this.dialogHeightTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dialogHeightTypeComboBox.Properties.NullValuePrompt = null;
            this.dialogHeightTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dialogHeightTypeComboBox.Size = new System.Drawing.Size(184, 30);
            this.dialogHeightTypeComboBox.TabIndex = 7;
            // 
            // dialogWidthSpinEdit
            // 
            this.dialogWidthSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dialogWidthSpinEdit.Location = new System.Drawing.Point(137, 115);
            this.dialogWidthSpinEdit.Name = "dialogWidthSpinEdit";
            this.dialogWidthSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dialogWidthSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.dialogWidthSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.dialogWidthSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dialogWidthSpinEdit.Properties.AutoHeight = false;
            this.dialogWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dialogWidthSpinEdit.Properties.IsFloatValue = false;
            this.dialogWidthSpinEdit.Properties.Mask.EditMask = "N00";
            this.dialogWidthSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.dialogWidthSpinEdit.Size = new System.Drawing.Size(72, 30);
            this.dialogWidthSpinEdit.TabIndex = 3;
            // 
            // dialogWidthTypeComboBox
            // 
            this.dialogWidthTypeComboBox.CueText = null;
            this.dialogWidthTypeComboBox.Location = new System.Drawing.Point(215, 115);
            this.dialogWidthTypeComboBox.Name = "dialogWidthTypeComboBox";
            this.dialogWidthTypeComboBox.Properties.AllowFocused = false;
            this.dialogWidthTypeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dialogWidthTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dialogWidthTypeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.dialogWidthTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dialogWidthTypeComboBox.Properties.AutoHeight = false;
            this.dialogWidthTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dialogWidthTypeComboBox.Properties.NullValuePrompt = null;
            this.dialogWidthTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dialogWidthTypeComboBox.Size = new System.Drawing.Size(184, 30);
            this.dialogWidthTypeComboBox.TabIndex = 4;
            // 
            // manufacturerTabPage
            // 
            this.manufacturerTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.manufacturerTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.manufacturerTabPage.Controls.Add(this.myGroupControl1);
            this.manufacturerTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.manufacturerTabPage.Name = "manufacturerTabPage";
            this.manufacturerTabPage.Size = new System.Drawing.Size(523, 481);
            this.manufacturerTabPage.Text = "myHelperXtraTabPage1";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.defaultsMemoEdit);
            this.myGroupControl1.Controls.Add(this.canEntailCheckBox);
            this.myGroupControl1.Controls.Add(this.includeInSiteSearchIndexCheckEdit);
            this.myGroupControl1.Controls.Add(this.isUserSelectableCheckBox);
            this.myGroupControl1.Controls.Add(this.cacheArticleCheckBox);
            this.myGroupControl1.Controls.Add(this.defaultsLabel);
            this.myGroupControl1.Controls.Add(this.myLabelControl3);
            this.myGroupControl1.Controls.Add(this.myLabelControl4);
            this.myGroupControl1.Controls.Add(this.myLabelControl5);
            this.myGroupControl1.Controls.Add(this.requiredLicenseComboBox);
            this.myGroupControl1.Controls.Add(this.visibilityComboBox);
            this.myGroupControl1.Controls.Add(this.metaInfoComboBox);
            this.myGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl1.Name = "myGroupControl1";
            this.myGroupControl1.Size = new System.Drawing.Size(523, 481);
            this.myGroupControl1.TabIndex = 5;
            this.myGroupControl1.Text = "Hersteller";
            // 
            // defaultsMemoEdit
            // 
            this.defaultsMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultsMemoEdit.CueText = "Name := Wert";
            this.defaultsMemoEdit.Location = new System.Drawing.Point(142, 282);
            this.defaultsMemoEdit.Name = "defaultsMemoEdit";
            this.defaultsMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.defaultsMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.defaultsMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.defaultsMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.defaultsMemoEdit.Properties.NullValuePrompt = null;
            this.defaultsMemoEdit.Size = new System.Drawing.Size(349, 160);
            this.defaultsMemoEdit.TabIndex = 11;
            this.defaultsMemoEdit.UseOptimizedRendering = true;
            // 
            // canEntailCheckBox
            // 
            this.canEntailCheckBox.Location = new System.Drawing.Point(142, 246);
            this.canEntailCheckBox.Name = "canEntailCheckBox";
            this.canEntailCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.canEntailCheckBox.Properties.Appearance.Options.UseFont = true;
            this.canEntailCheckBox.Properties.AutoWidth = true;
            this.canEntailCheckBox.Properties.Caption = "Kann vererbt werden";
            this.canEntailCheckBox.Size = new System.Drawing.Size(151, 19);
            this.canEntailCheckBox.TabIndex = 9;
            // 
            // includeInSiteSearchIndexCheckEdit
            // 
            this.includeInSiteSearchIndexCheckEdit.Location = new System.Drawing.Point(142, 222);
            this.includeInSiteSearchIndexCheckEdit.Name = "includeInSiteSearchIndexCheckEdit";
            this.includeInSiteSearchIndexCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includeInSiteSearchIndexCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.includeInSiteSearchIndexCheckEdit.Properties.AutoWidth = true;
            this.includeInSiteSearchIndexCheckEdit.Properties.Caption = "In Suchindex aufnehmen";
            this.includeInSiteSearchIndexCheckEdit.Size = new System.Drawing.Size(173, 19);
            this.includeInSiteSearchIndexCheckEdit.TabIndex = 8;
            // 
            // isUserSelectableCheckBox
            // 
            this.isUserSelectableCheckBox.Location = new System.Drawing.Point(142, 198);
            this.isUserSelectableCheckBox.Name = "isUserSelectableCheckBox";
            this.isUserSelectableCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.isUserSelectableCheckBox.Properties.Appearance.Options.UseFont = true;
            this.isUserSelectableCheckBox.Properties.AutoWidth = true;
            this.isUserSelectableCheckBox.Properties.Caption = "Vom Benutzer auswählbar";
            this.isUserSelectableCheckBox.Size = new System.Drawing.Size(183, 19);
            this.isUserSelectableCheckBox.TabIndex = 7;
            // 
            // cacheArticleCheckBox
            // 
            this.cacheArticleCheckBox.Location = new System.Drawing.Point(142, 174);
            this.cacheArticleCheckBox.Name = "cacheArticleCheckBox";
            this.cacheArticleCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cacheArticleCheckBox.Properties.Appearance.Options.UseFont = true;
            this.cacheArticleCheckBox.Properties.AutoWidth = true;
            this.cacheArticleCheckBox.Properties.Caption = "Artikel cachen";
            this.cacheArticleCheckBox.Size = new System.Drawing.Size(108, 19);
            this.cacheArticleCheckBox.TabIndex = 6;
            // 
            // defaultsLabel
            // 
            this.defaultsLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.defaultsLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.defaultsLabel.IsGrayed = false;
            this.defaultsLabel.Location = new System.Drawing.Point(31, 287);
            this.defaultsLabel.Name = "defaultsLabel";
            this.defaultsLabel.Size = new System.Drawing.Size(64, 19);
            this.defaultsLabel.TabIndex = 10;
            this.defaultsLabel.Text = "Standards:";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(31, 142);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(103, 19);
            this.myLabelControl3.TabIndex = 4;
            this.myLabelControl3.Text = "Benötigte Lizenz:";
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(31, 105);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(74, 19);
            this.myLabelControl4.TabIndex = 2;
            this.myLabelControl4.Text = "Sichtbarkeit:";
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(31, 68);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(25, 19);
            this.myLabelControl5.TabIndex = 0;
            this.myLabelControl5.Text = "Typ:";
            // 
            // requiredLicenseComboBox
            // 
            this.requiredLicenseComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.requiredLicenseComboBox.CueText = null;
            this.requiredLicenseComboBox.Location = new System.Drawing.Point(142, 137);
            this.requiredLicenseComboBox.Name = "requiredLicenseComboBox";
            this.requiredLicenseComboBox.Properties.AllowFocused = false;
            this.requiredLicenseComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.requiredLicenseComboBox.Properties.Appearance.Options.UseFont = true;
            this.requiredLicenseComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.requiredLicenseComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.requiredLicenseComboBox.Properties.AutoHeight = false;
            this.requiredLicenseComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.requiredLicenseComboBox.Properties.DropDownRows = 20;
            this.requiredLicenseComboBox.Properties.NullValuePrompt = null;
            this.requiredLicenseComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.requiredLicenseComboBox.Size = new System.Drawing.Size(349, 30);
            this.requiredLicenseComboBox.TabIndex = 5;
            // 
            // visibilityComboBox
            // 
            this.visibilityComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.visibilityComboBox.CueText = null;
            this.visibilityComboBox.Location = new System.Drawing.Point(142, 100);
            this.visibilityComboBox.Name = "visibilityComboBox";
            this.visibilityComboBox.Properties.AllowFocused = false;
            this.visibilityComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.visibilityComboBox.Properties.Appearance.Options.UseFont = true;
            this.visibilityComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.visibilityComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.visibilityComboBox.Properties.AutoHeight = false;
            this.visibilityComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.visibilityComboBox.Properties.DropDownRows = 20;
            this.visibilityComboBox.Properties.NullValuePrompt = null;
            this.visibilityComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.visibilityComboBox.Size = new System.Drawing.Size(349, 30);
            this.visibilityComboBox.TabIndex = 3;
            // 
            // metaInfoComboBox
            // 
            this.metaInfoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metaInfoComboBox.CueText = null;
            this.metaInfoComboBox.Location = new System.Drawing.Point(142, 63);
            this.metaInfoComboBox.Name = "metaInfoComboBox";
            this.metaInfoComboBox.Properties.AllowFocused = false;
            this.metaInfoComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metaInfoComboBox.Properties.Appearance.Options.UseFont = true;
            this.metaInfoComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.metaInfoComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.metaInfoComboBox.Properties.AutoHeight = false;
            this.metaInfoComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.metaInfoComboBox.Properties.DropDownRows = 20;
            this.metaInfoComboBox.Properties.NullValuePrompt = null;
            this.metaInfoComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.metaInfoComboBox.Size = new System.Drawing.Size(349, 30);
            this.metaInfoComboBox.TabIndex = 1;
            this.metaInfoComboBox.SelectedIndexChanged += new System.EventHandler(this.metaInfoComboBox_SelectedIndexChanged);
            // 
            // manufacturer2TabPage
            // 
            this.manufacturer2TabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.manufacturer2TabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.manufacturer2TabPage.Controls.Add(this.myGroupControl5);
            this.manufacturer2TabPage.Margin = new System.Windows.Forms.Padding(0);
            this.manufacturer2TabPage.Name = "manufacturer2TabPage";
            this.manufacturer2TabPage.Size = new System.Drawing.Size(523, 481);
            // 
            // myGroupControl5
            // 
            this.myGroupControl5.Controls.Add(this.xtraScrollableControl1);
            this.myGroupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl5.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl5.Name = "myGroupControl5";
            this.myGroupControl5.Size = new System.Drawing.Size(523, 481);
            this.myGroupControl5.TabIndex = 6;
            this.myGroupControl5.Text = "Infos";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Appearance.Options.UseFont = true;
            this.xtraScrollableControl1.Controls.Add(this.infoLabel);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(31, 63);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(460, 386);
            this.xtraScrollableControl1.TabIndex = 58;
            // 
            // infoLabel
            // 
            this.infoLabel.AllowHtmlString = true;
            this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infoLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.infoLabel.IsGrayed = false;
            this.infoLabel.Location = new System.Drawing.Point(3, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(454, 13);
            this.infoLabel.TabIndex = 9;
            this.infoLabel.Text = "<Information>";
            this.infoLabel.TextChanged += new System.EventHandler(this.infoLabel_TextChanged);
            // 
            // pageConfigurationTabPageSelectorControl
            // 
            this.pageConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.pageConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
            this.pageConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(186, 481);
            this.pageConfigurationTabPageSelectorControl.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(504, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(602, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 481);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(709, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // PageItemStyleEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(709, 525);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(725, 564);
            this.Name = "PageItemStyleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stil";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageItemStyleEditForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PageItemStyleEditForm_FormClosed);
            this.Load += new System.EventHandler(this.PageItemStyleEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortPanel)).EndInit();
            this.sortPanel.ResumeLayout(false);
            this.sortPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
            this.advancedTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
            this.myGroupControl2.ResumeLayout(false);
            this.myGroupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLargeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootCategoryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
            this.advanced2TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).EndInit();
            this.myGroupControl3.ResumeLayout(false);
            this.myGroupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allowedAreasTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideHeadlineCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isLruCapableCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isInlineEditingStyleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treatAsWidgetCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInRssFeedByDefaultCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameRequiredCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideMainLabelCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useOverflowYCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overflowYValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overflowYValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overflowYTypeComboBox.Properties)).EndInit();
            this.advanced3TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl4)).EndInit();
            this.myGroupControl4.ResumeLayout(false);
            this.myGroupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dialogCaptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogCaptionTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canResizeDialogCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitArticlesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogHeightCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitArticlesSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitArticlesSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogWidthCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthTypeComboBox.Properties)).EndInit();
            this.manufacturerTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            this.myGroupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canEntailCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInSiteSearchIndexCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isUserSelectableCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cacheArticleCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requiredLicenseComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibilityComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaInfoComboBox.Properties)).EndInit();
            this.manufacturer2TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl5)).EndInit();
            this.myGroupControl5.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl largeImagePreviewControl;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage1;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage advancedTabPage;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage manufacturerTabPage;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage advanced2TabPage;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage advanced3TabPage;
		private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage manufacturer2TabPage;
		private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl2;
        private PageItemStyleFieldsEditUserControl styleFieldsEditControl;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
        private SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl styleFieldsLabel;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit defaultViewTextName;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit allowedAreasTextBox;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit descriptionTextBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit rootCategoryComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private SolsaRel.General.LineUserControl lineUserControl3;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit normalOrderPositionControl;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit overflowYValueControl;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit hideHeadlineCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit useOverflowYCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit includeInRssFeedByDefaultCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit nameRequiredCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit hideMainLabelCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit treatAsWidgetCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit isInlineEditingStyleCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit isLruCapableCheckEdit;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl13;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit uiNameTextEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl3;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl4;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl1;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl5;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelSmallControl infoLabel;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl sortPanel;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit sortDescendingCheckBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit sortComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl4;
        private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton buttonLargeImageOptions;
        private DevExpress.XtraBars.BarButtonItem buttonSelectLargeImage;
        private DevExpress.XtraBars.BarButtonItem buttonNoLargeImage;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenuLargeImage;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private SolsaRel.Skinning.CustomScrollable.MyScrollableControl xtraScrollableControl1;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit overflowYTypeComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit isUserSelectableCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit cacheArticleCheckBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl defaultsLabel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit requiredLicenseComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit visibilityComboBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit metaInfoComboBox;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit defaultsMemoEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit canEntailCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit includeInSiteSearchIndexCheckEdit;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit dialogCaptionTextEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl7;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit canResizeDialogCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit limitArticlesCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit setDialogHeightCheckEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit limitArticlesSpinEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit dialogHeightSpinEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit setDialogWidthCheckEdit;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit dialogHeightTypeComboBox;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit dialogWidthSpinEdit;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit dialogWidthTypeComboBox;
	}
}
