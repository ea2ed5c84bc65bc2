namespace NorvoFen.Main.Articles.Styles.EditStyle
{
    partial class ArticleStyleEditForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleStyleEditForm));
            this.styleFieldsEditControl = new NorvoFen.Main.Articles.Styles.EditStyleField.ArticleStyleFieldsEditUserControl();
            this.largeImagePreviewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.uiNameTextEdit = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.labelControl13 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.hideHeadlineCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.hideMainLabelCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.nameRequiredCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.rootCategoryComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.categoryComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.advancedTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.normalOrderPositionControl = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.labelControl11 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.canResizeDialogCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonLargeImageOptions = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.popupMenuLargeImage = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonSelectLargeImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoLargeImage = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dialogWidthTypeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.setDialogHeightCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.dialogWidthSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.labelControl8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.dialogHeightSpinEdit = new SolsaRel.Skinning.CustomSpinEdit.MySpinEdit();
            this.setDialogWidthCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.dialogHeightTypeComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.advanced2TabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl3 = new SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.defaultsMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.defaultsInfoPictureBox = new SolsaRel.Skinning.CustomPictureBox.MyInfoSmallPictureBox();
            this.metaInfoComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.defaultsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.includeInSiteSearchIndexCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myLabelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.showCssInputFieldsCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.canEntailCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.isInlineEditingStyleCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.includeInRssFeedByDefaultCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl9 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.defaultViewTextName = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.pageConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideHeadlineCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideMainLabelCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameRequiredCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootCategoryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
            this.advancedTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
            this.myGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canResizeDialogCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLargeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogHeightCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogWidthCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightTypeComboBox.Properties)).BeginInit();
            this.advanced2TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).BeginInit();
            this.myGroupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsInfoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaInfoComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInSiteSearchIndexCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showCssInputFieldsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canEntailCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isInlineEditingStyleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInRssFeedByDefaultCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName.Properties)).BeginInit();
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
            this.styleFieldsEditControl.Location = new System.Drawing.Point(31, 327);
            this.styleFieldsEditControl.Margin = new System.Windows.Forms.Padding(0);
            this.styleFieldsEditControl.MinimumSize = new System.Drawing.Size(397, 172);
            this.styleFieldsEditControl.Name = "styleFieldsEditControl";
            this.styleFieldsEditControl.Size = new System.Drawing.Size(445, 258);
            this.styleFieldsEditControl.TabIndex = 11;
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
            this.largeImagePreviewControl.Location = new System.Drawing.Point(140, 219);
            this.largeImagePreviewControl.Name = "largeImagePreviewControl";
            this.largeImagePreviewControl.Size = new System.Drawing.Size(301, 183);
            this.largeImagePreviewControl.TabIndex = 11;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(176, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.xtraTabPage1;
            this.tabControl.Size = new System.Drawing.Size(508, 617);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.advancedTabPage,
            this.advanced2TabPage});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(508, 617);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.nameTextBox);
            this.groupControl2.Controls.Add(this.uiNameTextEdit);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.hideHeadlineCheckEdit);
            this.groupControl2.Controls.Add(this.hideMainLabelCheckEdit);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.nameRequiredCheckEdit);
            this.groupControl2.Controls.Add(this.rootCategoryComboBox);
            this.groupControl2.Controls.Add(this.categoryComboBox);
            this.groupControl2.Controls.Add(this.myLabelControl1);
            this.groupControl2.Controls.Add(this.styleFieldsEditControl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(508, 617);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Widget";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.CueText = null;
            this.nameTextBox.Location = new System.Drawing.Point(134, 63);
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
            this.nameTextBox.Size = new System.Drawing.Size(342, 30);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // uiNameTextEdit
            // 
            this.uiNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiNameTextEdit.CueText = "Optional";
            this.uiNameTextEdit.Location = new System.Drawing.Point(134, 100);
            this.uiNameTextEdit.Name = "uiNameTextEdit";
            this.uiNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.uiNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.uiNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.uiNameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.uiNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.uiNameTextEdit.Properties.AutoHeight = false;
            this.uiNameTextEdit.Properties.NullValuePrompt = null;
            this.uiNameTextEdit.Size = new System.Drawing.Size(342, 30);
            this.uiNameTextEdit.TabIndex = 3;
            this.uiNameTextEdit.EditValueChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Appearance.Options.UseForeColor = true;
            this.labelControl13.IsGrayed = false;
            this.labelControl13.Location = new System.Drawing.Point(31, 105);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(85, 19);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "&Anzeigename:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(31, 68);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "&Ordnername:";
            // 
            // hideHeadlineCheckEdit
            // 
            this.hideHeadlineCheckEdit.Location = new System.Drawing.Point(31, 240);
            this.hideHeadlineCheckEdit.Name = "hideHeadlineCheckEdit";
            this.hideHeadlineCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hideHeadlineCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.hideHeadlineCheckEdit.Properties.AutoWidth = true;
            this.hideHeadlineCheckEdit.Properties.Caption = "Überschrift-Textfeld anzeigen";
            this.hideHeadlineCheckEdit.Size = new System.Drawing.Size(201, 19);
            this.hideHeadlineCheckEdit.TabIndex = 8;
            // 
            // hideMainLabelCheckEdit
            // 
            this.hideMainLabelCheckEdit.Location = new System.Drawing.Point(55, 265);
            this.hideMainLabelCheckEdit.Name = "hideMainLabelCheckEdit";
            this.hideMainLabelCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hideMainLabelCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.hideMainLabelCheckEdit.Properties.AutoWidth = true;
            this.hideMainLabelCheckEdit.Properties.Caption = "Beschriftung anzeigen";
            this.hideMainLabelCheckEdit.Size = new System.Drawing.Size(157, 19);
            this.hideMainLabelCheckEdit.TabIndex = 9;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new System.Drawing.Point(31, 195);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(95, 19);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "&Unterkategorie:";
            // 
            // nameRequiredCheckEdit
            // 
            this.nameRequiredCheckEdit.Location = new System.Drawing.Point(55, 290);
            this.nameRequiredCheckEdit.Name = "nameRequiredCheckEdit";
            this.nameRequiredCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameRequiredCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.nameRequiredCheckEdit.Properties.AutoWidth = true;
            this.nameRequiredCheckEdit.Properties.Caption = "Muss ausgefüllt werden";
            this.nameRequiredCheckEdit.Size = new System.Drawing.Size(168, 19);
            this.nameRequiredCheckEdit.TabIndex = 10;
            // 
            // rootCategoryComboBox
            // 
            this.rootCategoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rootCategoryComboBox.CueText = null;
            this.rootCategoryComboBox.DisplayMember = null;
            this.rootCategoryComboBox.Location = new System.Drawing.Point(134, 153);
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
            this.rootCategoryComboBox.Size = new System.Drawing.Size(342, 30);
            this.rootCategoryComboBox.TabIndex = 5;
            this.rootCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.rootCategoryComboBox_SelectedIndexChanged);
            this.rootCategoryComboBox.EditValueChanged += new System.EventHandler(this.rootCategoryComboBox_EditValueChanged);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryComboBox.CueText = null;
            this.categoryComboBox.DisplayMember = null;
            this.categoryComboBox.Location = new System.Drawing.Point(134, 190);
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
            this.categoryComboBox.Size = new System.Drawing.Size(342, 30);
            this.categoryComboBox.TabIndex = 7;
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
            this.categoryComboBox.EditValueChanged += new System.EventHandler(this.categoryComboBox_TextUpdate);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(31, 158);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(61, 19);
            this.myLabelControl1.TabIndex = 4;
            this.myLabelControl1.Text = "&Kategorie:";
            // 
            // advancedTabPage
            // 
            this.advancedTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.advancedTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.advancedTabPage.Controls.Add(this.myGroupControl2);
            this.advancedTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.advancedTabPage.Name = "advancedTabPage";
            this.advancedTabPage.Size = new System.Drawing.Size(508, 617);
            // 
            // myGroupControl2
            // 
            this.myGroupControl2.Controls.Add(this.normalOrderPositionControl);
            this.myGroupControl2.Controls.Add(this.labelControl11);
            this.myGroupControl2.Controls.Add(this.canResizeDialogCheckEdit);
            this.myGroupControl2.Controls.Add(this.buttonLargeImageOptions);
            this.myGroupControl2.Controls.Add(this.dialogWidthTypeComboBox);
            this.myGroupControl2.Controls.Add(this.setDialogHeightCheckEdit);
            this.myGroupControl2.Controls.Add(this.largeImagePreviewControl);
            this.myGroupControl2.Controls.Add(this.dialogWidthSpinEdit);
            this.myGroupControl2.Controls.Add(this.labelControl8);
            this.myGroupControl2.Controls.Add(this.dialogHeightSpinEdit);
            this.myGroupControl2.Controls.Add(this.setDialogWidthCheckEdit);
            this.myGroupControl2.Controls.Add(this.dialogHeightTypeComboBox);
            this.myGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl2.Name = "myGroupControl2";
            this.myGroupControl2.Size = new System.Drawing.Size(508, 617);
            this.myGroupControl2.TabIndex = 3;
            this.myGroupControl2.Text = "Dialog";
            // 
            // normalOrderPositionControl
            // 
            this.normalOrderPositionControl.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.normalOrderPositionControl.Location = new System.Drawing.Point(140, 182);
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
            this.normalOrderPositionControl.TabIndex = 9;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            this.labelControl11.IsGrayed = false;
            this.labelControl11.Location = new System.Drawing.Point(31, 187);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(74, 19);
            this.labelControl11.TabIndex = 8;
            this.labelControl11.Text = "Reihenfolge:";
            // 
            // canResizeDialogCheckEdit
            // 
            this.canResizeDialogCheckEdit.Location = new System.Drawing.Point(31, 141);
            this.canResizeDialogCheckEdit.Name = "canResizeDialogCheckEdit";
            this.canResizeDialogCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.canResizeDialogCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.canResizeDialogCheckEdit.Properties.AutoWidth = true;
            this.canResizeDialogCheckEdit.Properties.Caption = "Benutzer kann Dialoggröße ändern";
            this.canResizeDialogCheckEdit.Size = new System.Drawing.Size(237, 19);
            this.canResizeDialogCheckEdit.TabIndex = 9;
            // 
            // buttonLargeImageOptions
            // 
            this.buttonLargeImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonLargeImageOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonLargeImageOptions.Appearance.Options.UseFont = true;
            this.buttonLargeImageOptions.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.buttonLargeImageOptions.DropDownControl = this.popupMenuLargeImage;
            this.buttonLargeImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonLargeImageOptions.Image")));
            this.buttonLargeImageOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonLargeImageOptions.Location = new System.Drawing.Point(443, 219);
            this.buttonLargeImageOptions.Name = "buttonLargeImageOptions";
            this.buttonLargeImageOptions.Size = new System.Drawing.Size(28, 28);
            this.buttonLargeImageOptions.TabIndex = 12;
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
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 661);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 661);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 661);
            // 
            // dialogWidthTypeComboBox
            // 
            this.dialogWidthTypeComboBox.CueText = null;
            this.dialogWidthTypeComboBox.DisplayMember = null;
            this.dialogWidthTypeComboBox.Location = new System.Drawing.Point(214, 63);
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
            this.dialogWidthTypeComboBox.TabIndex = 5;
            // 
            // setDialogHeightCheckEdit
            // 
            this.setDialogHeightCheckEdit.Location = new System.Drawing.Point(31, 105);
            this.setDialogHeightCheckEdit.Name = "setDialogHeightCheckEdit";
            this.setDialogHeightCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.setDialogHeightCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.setDialogHeightCheckEdit.Properties.AutoWidth = true;
            this.setDialogHeightCheckEdit.Properties.Caption = "Dialoghöhe:";
            this.setDialogHeightCheckEdit.Size = new System.Drawing.Size(96, 19);
            this.setDialogHeightCheckEdit.TabIndex = 6;
            this.setDialogHeightCheckEdit.CheckedChanged += new System.EventHandler(this.setDialogHeightCheckEdit_CheckedChanged);
            // 
            // dialogWidthSpinEdit
            // 
            this.dialogWidthSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dialogWidthSpinEdit.Location = new System.Drawing.Point(140, 63);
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
            this.dialogWidthSpinEdit.TabIndex = 4;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.IsGrayed = false;
            this.labelControl8.Location = new System.Drawing.Point(31, 219);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(25, 19);
            this.labelControl8.TabIndex = 10;
            this.labelControl8.Text = "Bild:";
            // 
            // dialogHeightSpinEdit
            // 
            this.dialogHeightSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dialogHeightSpinEdit.Location = new System.Drawing.Point(140, 100);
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
            this.dialogHeightSpinEdit.TabIndex = 7;
            // 
            // setDialogWidthCheckEdit
            // 
            this.setDialogWidthCheckEdit.Location = new System.Drawing.Point(31, 68);
            this.setDialogWidthCheckEdit.Name = "setDialogWidthCheckEdit";
            this.setDialogWidthCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.setDialogWidthCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.setDialogWidthCheckEdit.Properties.AutoWidth = true;
            this.setDialogWidthCheckEdit.Properties.Caption = "Dialogbreite:";
            this.setDialogWidthCheckEdit.Size = new System.Drawing.Size(100, 19);
            this.setDialogWidthCheckEdit.TabIndex = 3;
            this.setDialogWidthCheckEdit.CheckedChanged += new System.EventHandler(this.setDialogWidthCheckEdit_CheckedChanged);
            // 
            // dialogHeightTypeComboBox
            // 
            this.dialogHeightTypeComboBox.CueText = null;
            this.dialogHeightTypeComboBox.DisplayMember = null;
            this.dialogHeightTypeComboBox.Location = new System.Drawing.Point(214, 100);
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
            this.dialogHeightTypeComboBox.TabIndex = 8;
            // 
            // advanced2TabPage
            // 
            this.advanced2TabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.advanced2TabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.advanced2TabPage.Controls.Add(this.myGroupControl3);
            this.advanced2TabPage.Margin = new System.Windows.Forms.Padding(0);
            this.advanced2TabPage.Name = "advanced2TabPage";
            this.advanced2TabPage.Size = new System.Drawing.Size(508, 617);
            // 
            // myGroupControl3
            // 
            this.myGroupControl3.Controls.Add(this.defaultsMemoEdit);
            this.myGroupControl3.Controls.Add(this.defaultsInfoPictureBox);
            this.myGroupControl3.Controls.Add(this.metaInfoComboBox);
            this.myGroupControl3.Controls.Add(this.defaultsLabel);
            this.myGroupControl3.Controls.Add(this.includeInSiteSearchIndexCheckEdit);
            this.myGroupControl3.Controls.Add(this.myLabelControl5);
            this.myGroupControl3.Controls.Add(this.showCssInputFieldsCheckEdit);
            this.myGroupControl3.Controls.Add(this.canEntailCheckBox);
            this.myGroupControl3.Controls.Add(this.isInlineEditingStyleCheckEdit);
            this.myGroupControl3.Controls.Add(this.includeInRssFeedByDefaultCheckBox);
            this.myGroupControl3.Controls.Add(this.labelControl9);
            this.myGroupControl3.Controls.Add(this.defaultViewTextName);
            this.myGroupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl3.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl3.Name = "myGroupControl3";
            this.myGroupControl3.Size = new System.Drawing.Size(508, 617);
            this.myGroupControl3.TabIndex = 4;
            this.myGroupControl3.Text = "Erweitert";
            // 
            // defaultsMemoEdit
            // 
            this.defaultsMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultsMemoEdit.CueText = "JSON";
            this.defaultsMemoEdit.Location = new System.Drawing.Point(153, 299);
            this.defaultsMemoEdit.Name = "defaultsMemoEdit";
            this.defaultsMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.defaultsMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.defaultsMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.defaultsMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.defaultsMemoEdit.Properties.NullValuePrompt = null;
            this.defaultsMemoEdit.Size = new System.Drawing.Size(323, 263);
            this.defaultsMemoEdit.TabIndex = 16;
            // 
            // defaultsInfoPictureBox
            // 
            this.defaultsInfoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultsInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Help;
            this.defaultsInfoPictureBox.EnableOwnToolTip = true;
            this.defaultsInfoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("defaultsInfoPictureBox.Image")));
            this.defaultsInfoPictureBox.ImageColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(79)))), ((int)(((byte)(87)))));
            this.defaultsInfoPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.defaultsInfoPictureBox.Location = new System.Drawing.Point(153, 569);
            this.defaultsInfoPictureBox.Name = "defaultsInfoPictureBox";
            this.defaultsInfoPictureBox.Size = new System.Drawing.Size(16, 16);
            this.defaultsInfoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.defaultsInfoPictureBox.TabIndex = 94;
            this.defaultsInfoPictureBox.TabStop = false;
            this.defaultsInfoPictureBox.ToolTipText = null;
            // 
            // metaInfoComboBox
            // 
            this.metaInfoComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metaInfoComboBox.CueText = null;
            this.metaInfoComboBox.DisplayMember = null;
            this.metaInfoComboBox.Location = new System.Drawing.Point(153, 63);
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
            this.metaInfoComboBox.Size = new System.Drawing.Size(323, 30);
            this.metaInfoComboBox.TabIndex = 1;
            this.metaInfoComboBox.SelectedIndexChanged += new System.EventHandler(this.metaInfoComboBox_SelectedIndexChanged);
            // 
            // defaultsLabel
            // 
            this.defaultsLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.defaultsLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.defaultsLabel.Appearance.Options.UseFont = true;
            this.defaultsLabel.Appearance.Options.UseForeColor = true;
            this.defaultsLabel.IsGrayed = false;
            this.defaultsLabel.Location = new System.Drawing.Point(31, 304);
            this.defaultsLabel.Name = "defaultsLabel";
            this.defaultsLabel.Size = new System.Drawing.Size(64, 19);
            this.defaultsLabel.TabIndex = 15;
            this.defaultsLabel.Text = "Standards:";
            // 
            // includeInSiteSearchIndexCheckEdit
            // 
            this.includeInSiteSearchIndexCheckEdit.Location = new System.Drawing.Point(31, 206);
            this.includeInSiteSearchIndexCheckEdit.Name = "includeInSiteSearchIndexCheckEdit";
            this.includeInSiteSearchIndexCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includeInSiteSearchIndexCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.includeInSiteSearchIndexCheckEdit.Properties.AutoWidth = true;
            this.includeInSiteSearchIndexCheckEdit.Properties.Caption = "In Suchindex aufnehmen";
            this.includeInSiteSearchIndexCheckEdit.Size = new System.Drawing.Size(173, 19);
            this.includeInSiteSearchIndexCheckEdit.TabIndex = 12;
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl5.Appearance.Options.UseFont = true;
            this.myLabelControl5.Appearance.Options.UseForeColor = true;
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(31, 68);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(59, 19);
            this.myLabelControl5.TabIndex = 0;
            this.myLabelControl5.Text = "Editortyp:";
            // 
            // showCssInputFieldsCheckEdit
            // 
            this.showCssInputFieldsCheckEdit.Location = new System.Drawing.Point(31, 256);
            this.showCssInputFieldsCheckEdit.Name = "showCssInputFieldsCheckEdit";
            this.showCssInputFieldsCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.showCssInputFieldsCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.showCssInputFieldsCheckEdit.Properties.AutoWidth = true;
            this.showCssInputFieldsCheckEdit.Properties.Caption = "CSS-Eingabefelder anzeigen";
            this.showCssInputFieldsCheckEdit.Size = new System.Drawing.Size(192, 19);
            this.showCssInputFieldsCheckEdit.TabIndex = 14;
            // 
            // canEntailCheckBox
            // 
            this.canEntailCheckBox.Location = new System.Drawing.Point(31, 230);
            this.canEntailCheckBox.Name = "canEntailCheckBox";
            this.canEntailCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.canEntailCheckBox.Properties.Appearance.Options.UseFont = true;
            this.canEntailCheckBox.Properties.AutoWidth = true;
            this.canEntailCheckBox.Properties.Caption = "Kann vererbt werden";
            this.canEntailCheckBox.Size = new System.Drawing.Size(151, 19);
            this.canEntailCheckBox.TabIndex = 13;
            // 
            // isInlineEditingStyleCheckEdit
            // 
            this.isInlineEditingStyleCheckEdit.Location = new System.Drawing.Point(31, 180);
            this.isInlineEditingStyleCheckEdit.Name = "isInlineEditingStyleCheckEdit";
            this.isInlineEditingStyleCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.isInlineEditingStyleCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.isInlineEditingStyleCheckEdit.Properties.AutoWidth = true;
            this.isInlineEditingStyleCheckEdit.Properties.Caption = "Ist expliziter Inline-Editing-Stil";
            this.isInlineEditingStyleCheckEdit.Size = new System.Drawing.Size(204, 19);
            this.isInlineEditingStyleCheckEdit.TabIndex = 11;
            // 
            // includeInRssFeedByDefaultCheckBox
            // 
            this.includeInRssFeedByDefaultCheckBox.Location = new System.Drawing.Point(31, 154);
            this.includeInRssFeedByDefaultCheckBox.Name = "includeInRssFeedByDefaultCheckBox";
            this.includeInRssFeedByDefaultCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.includeInRssFeedByDefaultCheckBox.Properties.Appearance.Options.UseFont = true;
            this.includeInRssFeedByDefaultCheckBox.Properties.AutoWidth = true;
            this.includeInRssFeedByDefaultCheckBox.Properties.Caption = "Artikel in RSS-Feed einschließen";
            this.includeInRssFeedByDefaultCheckBox.Size = new System.Drawing.Size(216, 19);
            this.includeInRssFeedByDefaultCheckBox.TabIndex = 10;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.IsGrayed = false;
            this.labelControl9.Location = new System.Drawing.Point(31, 105);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(101, 19);
            this.labelControl9.TabIndex = 4;
            this.labelControl9.Text = "&Standardansicht:";
            // 
            // defaultViewTextName
            // 
            this.defaultViewTextName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultViewTextName.CueText = "Optional";
            this.defaultViewTextName.Location = new System.Drawing.Point(153, 100);
            this.defaultViewTextName.Name = "defaultViewTextName";
            this.defaultViewTextName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.defaultViewTextName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.defaultViewTextName.Properties.Appearance.Options.UseFont = true;
            this.defaultViewTextName.Properties.Appearance.Options.UseForeColor = true;
            this.defaultViewTextName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.defaultViewTextName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.defaultViewTextName.Properties.AutoHeight = false;
            this.defaultViewTextName.Properties.NullValuePrompt = null;
            this.defaultViewTextName.Size = new System.Drawing.Size(323, 30);
            this.defaultViewTextName.TabIndex = 5;
            // 
            // pageConfigurationTabPageSelectorControl
            // 
            this.pageConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.pageConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
            this.pageConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(176, 617);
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
            this.buttonOK.Location = new System.Drawing.Point(479, 8);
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
            this.buttonCancel.Location = new System.Drawing.Point(577, 8);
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
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 617);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(684, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // ArticleStyleEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(684, 661);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 700);
            this.Name = "ArticleStyleEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Widget";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageItemStyleEditForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PageItemStyleEditForm_FormClosed);
            this.Load += new System.EventHandler(this.PageItemStyleEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiNameTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideHeadlineCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hideMainLabelCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameRequiredCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootCategoryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
            this.advancedTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
            this.myGroupControl2.ResumeLayout(false);
            this.myGroupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalOrderPositionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canResizeDialogCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLargeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogHeightCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogWidthSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDialogWidthCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogHeightTypeComboBox.Properties)).EndInit();
            this.advanced2TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).EndInit();
            this.myGroupControl3.ResumeLayout(false);
            this.myGroupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultsInfoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metaInfoComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInSiteSearchIndexCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showCssInputFieldsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canEntailCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isInlineEditingStyleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includeInRssFeedByDefaultCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultViewTextName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorvoFen.Main.Articles.Styles.EditStyleField.ArticleStyleFieldsEditUserControl styleFieldsEditControl;
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl largeImagePreviewControl;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage1;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage advancedTabPage;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit categoryComboBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl8;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit includeInRssFeedByDefaultCheckBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl13;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit uiNameTextEdit;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl2;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl2;
        private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage advanced2TabPage;
        private SolsaRel.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl3;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit hideHeadlineCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit hideMainLabelCheckEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit normalOrderPositionControl;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit defaultViewTextName;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit rootCategoryComboBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit nameRequiredCheckEdit;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonSelectLargeImage;
        private DevExpress.XtraBars.BarButtonItem buttonNoLargeImage;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenuLargeImage;
        private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton buttonLargeImageOptions;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit includeInSiteSearchIndexCheckEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit metaInfoComboBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit setDialogHeightCheckEdit;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit dialogHeightSpinEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit setDialogWidthCheckEdit;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit dialogHeightTypeComboBox;
        private SolsaRel.Skinning.CustomSpinEdit.MySpinEdit dialogWidthSpinEdit;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit dialogWidthTypeComboBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit canResizeDialogCheckEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl defaultsLabel;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit defaultsMemoEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit isInlineEditingStyleCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit canEntailCheckBox;
        private SolsaRel.Skinning.CustomPictureBox.MyInfoSmallPictureBox defaultsInfoPictureBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit showCssInputFieldsCheckEdit;
    }
}
