namespace NorvoFen.Main.PageItems.PageItemDataInputs.Link
{
    partial class SelectLinkForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectLinkForm));
            formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            buttonOptions = new SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonNoLink = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            tabContainerPanel = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            tabControl = new SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabControl();
            internTabPage = new SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
            MyPureBorderlessPanelControl1 = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            pageTreeBorderPanel = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            pageTreeControl = new PageSelectTreeControl();
            panelOptionsInternal = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            queryStringTextEdit = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            internNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            internNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            articleComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            externTabPage = new SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
            MyPureBorderlessPanelControl4 = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            externUrlTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            panelOptionsExternal = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            externNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            externNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            fileTabPage = new SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
            MyPureBorderlessPanelControl2 = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            fileTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            buttonImportFile = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            filePopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(components);
            buttonImportFile2 = new DevExpress.XtraBars.BarButtonItem();
            buttonSelectExistingFile = new DevExpress.XtraBars.BarButtonItem();
            barManager1 = new SolsaRel.Skinning.CustomBar.MyBarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            panelOptionsFile = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            fileNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            fileNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            imageTabPage = new SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage();
            MyPureBorderlessPanelControl3 = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            imageTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            buttonImportImage = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            imagePreviewPanel = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            imagePreviewControl = new NorvoFen.Main.Assets.Images.Main.LightweightImagePreviewControl();
            panelOptionsImage = new SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl();
            imageNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            imageNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            textTabsSmallControl1 = new SolsaRel.Specialized.TextTabs.TextTabsSmallControl();
            formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabContainerPanel)).BeginInit();
            tabContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
            tabControl.SuspendLayout();
            internTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl1)).BeginInit();
            MyPureBorderlessPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pageTreeBorderPanel)).BeginInit();
            pageTreeBorderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsInternal)).BeginInit();
            panelOptionsInternal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(queryStringTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(queryStringTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(internNewWindowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(internNoFollowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(articleComboBox.Properties)).BeginInit();
            externTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl4)).BeginInit();
            MyPureBorderlessPanelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(externUrlTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(externUrlTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsExternal)).BeginInit();
            panelOptionsExternal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(externNewWindowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(externNoFollowCheckEdit.Properties)).BeginInit();
            fileTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl2)).BeginInit();
            MyPureBorderlessPanelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fileTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fileTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(filePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsFile)).BeginInit();
            panelOptionsFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fileNewWindowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fileNoFollowCheckEdit.Properties)).BeginInit();
            imageTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl3)).BeginInit();
            MyPureBorderlessPanelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(imageTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imagePreviewPanel)).BeginInit();
            imagePreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(imagePreviewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsImage)).BeginInit();
            panelOptionsImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(imageNewWindowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageNoFollowCheckEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonNoLink);
            formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 364);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(445, 44);
            formBottomPanel1.TabIndex = 2;
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
            buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOptions.Location = new System.Drawing.Point(12, 8);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.Size = new System.Drawing.Size(28, 28);
            buttonOptions.TabIndex = 3;
            buttonOptions.Click += new System.EventHandler(buttonOptions_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(338, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 28);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOK.Location = new System.Drawing.Point(240, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(93, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // buttonNoLink
            // 
            buttonNoLink.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonNoLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonNoLink.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonNoLink.Appearance.Options.UseFont = true;
            buttonNoLink.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonNoLink.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonNoLink.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonNoLink.Location = new System.Drawing.Point(142, 8);
            buttonNoLink.Name = "buttonNoLink";
            buttonNoLink.Size = new System.Drawing.Size(93, 28);
            buttonNoLink.TabIndex = 2;
            buttonNoLink.Text = "Kein Link";
            buttonNoLink.WantDrawFocusRectangle = true;
            buttonNoLink.Click += new System.EventHandler(buttonNoLink_Click);
            // 
            // tabContainerPanel
            // 
            tabContainerPanel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            tabContainerPanel.Controls.Add(tabControl);
            tabContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tabContainerPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            tabContainerPanel.Location = new System.Drawing.Point(0, 48);
            tabContainerPanel.Name = "tabContainerPanel";
            tabContainerPanel.Size = new System.Drawing.Size(445, 316);
            tabContainerPanel.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = internTabPage;
            tabControl.Size = new System.Drawing.Size(445, 316);
            tabControl.TabIndex = 1;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            externTabPage,
            internTabPage,
            fileTabPage,
            imageTabPage});
            tabControl.TabStop = false;
            tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControl_SelectedPageChanged);
            // 
            // internTabPage
            // 
            internTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            internTabPage.Appearance.PageClient.Options.UseBackColor = true;
            internTabPage.Controls.Add(MyPureBorderlessPanelControl1);
            internTabPage.Margin = new System.Windows.Forms.Padding(0);
            internTabPage.Name = "internTabPage";
            internTabPage.Size = new System.Drawing.Size(445, 316);
            internTabPage.Text = "Page";
            // 
            // MyPureBorderlessPanelControl1
            // 
            MyPureBorderlessPanelControl1.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            MyPureBorderlessPanelControl1.Controls.Add(pageTreeBorderPanel);
            MyPureBorderlessPanelControl1.Controls.Add(panelOptionsInternal);
            MyPureBorderlessPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            MyPureBorderlessPanelControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MyPureBorderlessPanelControl1.Location = new System.Drawing.Point(0, 0);
            MyPureBorderlessPanelControl1.Name = "MyPureBorderlessPanelControl1";
            MyPureBorderlessPanelControl1.Padding = new System.Windows.Forms.Padding(16);
            MyPureBorderlessPanelControl1.Size = new System.Drawing.Size(445, 316);
            MyPureBorderlessPanelControl1.TabIndex = 56;
            // 
            // pageTreeBorderPanel
            // 
            pageTreeBorderPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pageTreeBorderPanel.Controls.Add(pageTreeControl);
            pageTreeBorderPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            pageTreeBorderPanel.Location = new System.Drawing.Point(16, 16);
            pageTreeBorderPanel.Name = "pageTreeBorderPanel";
            pageTreeBorderPanel.Padding = new System.Windows.Forms.Padding(1);
            pageTreeBorderPanel.Size = new System.Drawing.Size(413, 101);
            pageTreeBorderPanel.TabIndex = 0;
            // 
            // pageTreeControl
            // 
            pageTreeControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            pageTreeControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            pageTreeControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            pageTreeControl.Appearance.Options.UseBackColor = true;
            pageTreeControl.Appearance.Options.UseFont = true;
            pageTreeControl.Appearance.Options.UseForeColor = true;
            pageTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            pageTreeControl.Location = new System.Drawing.Point(1, 1);
            pageTreeControl.Name = "pageTreeControl";
            pageTreeControl.Size = new System.Drawing.Size(411, 99);
            pageTreeControl.TabIndex = 1;
            pageTreeControl.AfterSelect += new System.EventHandler(pageTreeControl_AfterSelect);
            // 
            // panelOptionsInternal
            // 
            panelOptionsInternal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelOptionsInternal.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            panelOptionsInternal.Controls.Add(queryStringTextEdit);
            panelOptionsInternal.Controls.Add(internNewWindowCheckEdit);
            panelOptionsInternal.Controls.Add(internNoFollowCheckEdit);
            panelOptionsInternal.Controls.Add(articleComboBox);
            panelOptionsInternal.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panelOptionsInternal.Location = new System.Drawing.Point(16, 184);
            panelOptionsInternal.Name = "panelOptionsInternal";
            panelOptionsInternal.Size = new System.Drawing.Size(413, 116);
            panelOptionsInternal.TabIndex = 7;
            // 
            // queryStringTextEdit
            // 
            queryStringTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            queryStringTextEdit.CueText = "Zusätzliche Abfragezeichenfolge";
            queryStringTextEdit.Location = new System.Drawing.Point(0, 85);
            queryStringTextEdit.Name = "queryStringTextEdit";
            queryStringTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            queryStringTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            queryStringTextEdit.Properties.Appearance.Options.UseFont = true;
            queryStringTextEdit.Properties.Appearance.Options.UseForeColor = true;
            queryStringTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            queryStringTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            queryStringTextEdit.Properties.AutoHeight = false;
            queryStringTextEdit.Properties.NullValuePrompt = null;
            queryStringTextEdit.Size = new System.Drawing.Size(413, 30);
            queryStringTextEdit.TabIndex = 3;
            // 
            // internNewWindowCheckEdit
            // 
            internNewWindowCheckEdit.Location = new System.Drawing.Point(0, 37);
            internNewWindowCheckEdit.Name = "internNewWindowCheckEdit";
            internNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            internNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
            internNewWindowCheckEdit.Properties.AutoWidth = true;
            internNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
            internNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
            internNewWindowCheckEdit.TabIndex = 1;
            // 
            // internNoFollowCheckEdit
            // 
            internNoFollowCheckEdit.Location = new System.Drawing.Point(0, 59);
            internNoFollowCheckEdit.Name = "internNoFollowCheckEdit";
            internNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            internNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
            internNoFollowCheckEdit.Properties.AutoWidth = true;
            internNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
            internNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
            internNoFollowCheckEdit.TabIndex = 2;
            // 
            // articleComboBox
            // 
            articleComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            articleComboBox.CueText = null;
            articleComboBox.DisplayMember = null;
            articleComboBox.Location = new System.Drawing.Point(0, 0);
            articleComboBox.Name = "articleComboBox";
            articleComboBox.Properties.AllowFocused = false;
            articleComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            articleComboBox.Properties.Appearance.Options.UseFont = true;
            articleComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            articleComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            articleComboBox.Properties.AutoHeight = false;
            articleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            articleComboBox.Properties.DropDownRows = 20;
            articleComboBox.Properties.NullValuePrompt = null;
            articleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            articleComboBox.Size = new System.Drawing.Size(413, 30);
            articleComboBox.TabIndex = 0;
            articleComboBox.SelectedIndexChanged += new System.EventHandler(articleComboBox_SelectedIndexChanged);
            articleComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(articleComboBox_QueryPopUp);
            // 
            // externTabPage
            // 
            externTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            externTabPage.Appearance.PageClient.Options.UseBackColor = true;
            externTabPage.Controls.Add(MyPureBorderlessPanelControl4);
            externTabPage.Margin = new System.Windows.Forms.Padding(0);
            externTabPage.Name = "externTabPage";
            externTabPage.Size = new System.Drawing.Size(445, 316);
            externTabPage.Text = "URL";
            // 
            // MyPureBorderlessPanelControl4
            // 
            MyPureBorderlessPanelControl4.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            MyPureBorderlessPanelControl4.Controls.Add(externUrlTextBox);
            MyPureBorderlessPanelControl4.Controls.Add(panelOptionsExternal);
            MyPureBorderlessPanelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            MyPureBorderlessPanelControl4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MyPureBorderlessPanelControl4.Location = new System.Drawing.Point(0, 0);
            MyPureBorderlessPanelControl4.Name = "MyPureBorderlessPanelControl4";
            MyPureBorderlessPanelControl4.Padding = new System.Windows.Forms.Padding(16);
            MyPureBorderlessPanelControl4.Size = new System.Drawing.Size(445, 316);
            MyPureBorderlessPanelControl4.TabIndex = 0;
            // 
            // externUrlTextBox
            // 
            externUrlTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            externUrlTextBox.CueText = "http:// ...";
            externUrlTextBox.Location = new System.Drawing.Point(16, 16);
            externUrlTextBox.Name = "externUrlTextBox";
            externUrlTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            externUrlTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            externUrlTextBox.Properties.Appearance.Options.UseFont = true;
            externUrlTextBox.Properties.Appearance.Options.UseForeColor = true;
            externUrlTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            externUrlTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            externUrlTextBox.Properties.AutoHeight = false;
            externUrlTextBox.Properties.NullValuePrompt = null;
            externUrlTextBox.Size = new System.Drawing.Size(413, 30);
            externUrlTextBox.TabIndex = 0;
            externUrlTextBox.EditValueChanged += new System.EventHandler(externUrlTextBox_TextChanged);
            // 
            // panelOptionsExternal
            // 
            panelOptionsExternal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelOptionsExternal.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            panelOptionsExternal.Controls.Add(externNewWindowCheckEdit);
            panelOptionsExternal.Controls.Add(externNoFollowCheckEdit);
            panelOptionsExternal.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panelOptionsExternal.Location = new System.Drawing.Point(16, 258);
            panelOptionsExternal.Name = "panelOptionsExternal";
            panelOptionsExternal.Size = new System.Drawing.Size(413, 42);
            panelOptionsExternal.TabIndex = 1;
            // 
            // externNewWindowCheckEdit
            // 
            externNewWindowCheckEdit.Location = new System.Drawing.Point(0, 0);
            externNewWindowCheckEdit.Name = "externNewWindowCheckEdit";
            externNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            externNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
            externNewWindowCheckEdit.Properties.AutoWidth = true;
            externNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
            externNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
            externNewWindowCheckEdit.TabIndex = 0;
            // 
            // externNoFollowCheckEdit
            // 
            externNoFollowCheckEdit.Location = new System.Drawing.Point(0, 22);
            externNoFollowCheckEdit.Name = "externNoFollowCheckEdit";
            externNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            externNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
            externNoFollowCheckEdit.Properties.AutoWidth = true;
            externNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
            externNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
            externNoFollowCheckEdit.TabIndex = 1;
            // 
            // fileTabPage
            // 
            fileTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            fileTabPage.Appearance.PageClient.Options.UseBackColor = true;
            fileTabPage.Controls.Add(MyPureBorderlessPanelControl2);
            fileTabPage.Margin = new System.Windows.Forms.Padding(0);
            fileTabPage.Name = "fileTabPage";
            fileTabPage.Size = new System.Drawing.Size(445, 316);
            fileTabPage.Text = "File";
            // 
            // MyPureBorderlessPanelControl2
            // 
            MyPureBorderlessPanelControl2.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            MyPureBorderlessPanelControl2.Controls.Add(fileTextBox);
            MyPureBorderlessPanelControl2.Controls.Add(buttonImportFile);
            MyPureBorderlessPanelControl2.Controls.Add(panelOptionsFile);
            MyPureBorderlessPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            MyPureBorderlessPanelControl2.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MyPureBorderlessPanelControl2.Location = new System.Drawing.Point(0, 0);
            MyPureBorderlessPanelControl2.Name = "MyPureBorderlessPanelControl2";
            MyPureBorderlessPanelControl2.Padding = new System.Windows.Forms.Padding(16);
            MyPureBorderlessPanelControl2.Size = new System.Drawing.Size(445, 316);
            MyPureBorderlessPanelControl2.TabIndex = 56;
            // 
            // fileTextBox
            // 
            fileTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fileTextBox.CueText = null;
            fileTextBox.Location = new System.Drawing.Point(16, 16);
            fileTextBox.Name = "fileTextBox";
            fileTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            fileTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            fileTextBox.Properties.Appearance.Options.UseFont = true;
            fileTextBox.Properties.Appearance.Options.UseForeColor = true;
            fileTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            fileTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            fileTextBox.Properties.AutoHeight = false;
            fileTextBox.Properties.NullValuePrompt = null;
            fileTextBox.Properties.ReadOnly = true;
            fileTextBox.Size = new System.Drawing.Size(413, 30);
            fileTextBox.TabIndex = 1;
            fileTextBox.TabStop = false;
            // 
            // buttonImportFile
            // 
            buttonImportFile.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonImportFile.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonImportFile.Appearance.Options.UseFont = true;
            buttonImportFile.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            buttonImportFile.DropDownControl = filePopupMenu;
            buttonImportFile.Location = new System.Drawing.Point(16, 53);
            buttonImportFile.Name = "buttonImportFile";
            buttonImportFile.Size = new System.Drawing.Size(157, 28);
            buttonImportFile.TabIndex = 13;
            buttonImportFile.Text = "Datei auswählen";
            // 
            // filePopupMenu
            // 
            filePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(buttonImportFile2),
            new DevExpress.XtraBars.LinkPersistInfo(buttonSelectExistingFile)});
            filePopupMenu.Manager = barManager1;
            filePopupMenu.Name = "filePopupMenu";
            // 
            // buttonImportFile2
            // 
            buttonImportFile2.Caption = "Neue Datei importieren";
            buttonImportFile2.Id = 2;
            buttonImportFile2.Name = "buttonImportFile2";
            buttonImportFile2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonImportFile2_ItemClick);
            // 
            // buttonSelectExistingFile
            // 
            buttonSelectExistingFile.Caption = "Bereits importierte Datei auswählen";
            buttonSelectExistingFile.Id = 3;
            buttonSelectExistingFile.Name = "buttonSelectExistingFile";
            buttonSelectExistingFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(selectFileHyperLinkEdit_OpenLink);
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            buttonImportFile2,
            buttonSelectExistingFile});
            barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(445, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 408);
            barDockControlBottom.Size = new System.Drawing.Size(445, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 408);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(445, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 408);
            // 
            // panelOptionsFile
            // 
            panelOptionsFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelOptionsFile.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            panelOptionsFile.Controls.Add(fileNewWindowCheckEdit);
            panelOptionsFile.Controls.Add(fileNoFollowCheckEdit);
            panelOptionsFile.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panelOptionsFile.Location = new System.Drawing.Point(16, 258);
            panelOptionsFile.Name = "panelOptionsFile";
            panelOptionsFile.Size = new System.Drawing.Size(413, 42);
            panelOptionsFile.TabIndex = 11;
            // 
            // fileNewWindowCheckEdit
            // 
            fileNewWindowCheckEdit.Location = new System.Drawing.Point(0, 0);
            fileNewWindowCheckEdit.Name = "fileNewWindowCheckEdit";
            fileNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            fileNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
            fileNewWindowCheckEdit.Properties.AutoWidth = true;
            fileNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
            fileNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
            fileNewWindowCheckEdit.TabIndex = 0;
            // 
            // fileNoFollowCheckEdit
            // 
            fileNoFollowCheckEdit.Location = new System.Drawing.Point(0, 22);
            fileNoFollowCheckEdit.Name = "fileNoFollowCheckEdit";
            fileNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            fileNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
            fileNoFollowCheckEdit.Properties.AutoWidth = true;
            fileNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
            fileNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
            fileNoFollowCheckEdit.TabIndex = 1;
            // 
            // imageTabPage
            // 
            imageTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            imageTabPage.Appearance.PageClient.Options.UseBackColor = true;
            imageTabPage.Controls.Add(MyPureBorderlessPanelControl3);
            imageTabPage.Margin = new System.Windows.Forms.Padding(0);
            imageTabPage.Name = "imageTabPage";
            imageTabPage.Size = new System.Drawing.Size(445, 316);
            imageTabPage.Text = "Image";
            // 
            // MyPureBorderlessPanelControl3
            // 
            MyPureBorderlessPanelControl3.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            MyPureBorderlessPanelControl3.Controls.Add(imageTextBox);
            MyPureBorderlessPanelControl3.Controls.Add(buttonImportImage);
            MyPureBorderlessPanelControl3.Controls.Add(imagePreviewPanel);
            MyPureBorderlessPanelControl3.Controls.Add(panelOptionsImage);
            MyPureBorderlessPanelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            MyPureBorderlessPanelControl3.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MyPureBorderlessPanelControl3.Location = new System.Drawing.Point(0, 0);
            MyPureBorderlessPanelControl3.Name = "MyPureBorderlessPanelControl3";
            MyPureBorderlessPanelControl3.Padding = new System.Windows.Forms.Padding(16);
            MyPureBorderlessPanelControl3.Size = new System.Drawing.Size(445, 316);
            MyPureBorderlessPanelControl3.TabIndex = 0;
            // 
            // imageTextBox
            // 
            imageTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            imageTextBox.CueText = null;
            imageTextBox.Location = new System.Drawing.Point(16, 16);
            imageTextBox.Name = "imageTextBox";
            imageTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            imageTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            imageTextBox.Properties.Appearance.Options.UseFont = true;
            imageTextBox.Properties.Appearance.Options.UseForeColor = true;
            imageTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            imageTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            imageTextBox.Properties.AutoHeight = false;
            imageTextBox.Properties.NullValuePrompt = null;
            imageTextBox.Properties.ReadOnly = true;
            imageTextBox.Size = new System.Drawing.Size(413, 30);
            imageTextBox.TabIndex = 0;
            imageTextBox.TabStop = false;
            // 
            // buttonImportImage
            // 
            buttonImportImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonImportImage.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonImportImage.Appearance.Options.UseFont = true;
            buttonImportImage.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonImportImage.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonImportImage.Location = new System.Drawing.Point(16, 53);
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.Size = new System.Drawing.Size(125, 28);
            buttonImportImage.TabIndex = 1;
            buttonImportImage.Text = "Bild auswählen";
            buttonImportImage.WantDrawFocusRectangle = true;
            buttonImportImage.Click += new System.EventHandler(buttonImportImage_Click);
            // 
            // imagePreviewPanel
            // 
            imagePreviewPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            imagePreviewPanel.Controls.Add(imagePreviewControl);
            imagePreviewPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            imagePreviewPanel.Location = new System.Drawing.Point(16, 96);
            imagePreviewPanel.Name = "imagePreviewPanel";
            imagePreviewPanel.Padding = new System.Windows.Forms.Padding(1);
            imagePreviewPanel.Size = new System.Drawing.Size(413, 86);
            imagePreviewPanel.TabIndex = 16;
            imagePreviewPanel.Visible = false;
            // 
            // imagePreviewControl
            // 
            imagePreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            imagePreviewControl.Location = new System.Drawing.Point(1, 1);
            imagePreviewControl.Name = "imagePreviewControl";
            imagePreviewControl.Padding = new System.Windows.Forms.Padding(10, 16, 16, 16);
            imagePreviewControl.Size = new System.Drawing.Size(411, 84);
            imagePreviewControl.TabIndex = 0;
            imagePreviewControl.TabStop = false;
            // 
            // panelOptionsImage
            // 
            panelOptionsImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelOptionsImage.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            panelOptionsImage.Controls.Add(imageNewWindowCheckEdit);
            panelOptionsImage.Controls.Add(imageNoFollowCheckEdit);
            panelOptionsImage.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panelOptionsImage.Location = new System.Drawing.Point(16, 258);
            panelOptionsImage.Name = "panelOptionsImage";
            panelOptionsImage.Size = new System.Drawing.Size(413, 42);
            panelOptionsImage.TabIndex = 2;
            // 
            // imageNewWindowCheckEdit
            // 
            imageNewWindowCheckEdit.Location = new System.Drawing.Point(0, 0);
            imageNewWindowCheckEdit.Name = "imageNewWindowCheckEdit";
            imageNewWindowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            imageNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
            imageNewWindowCheckEdit.Properties.AutoWidth = true;
            imageNewWindowCheckEdit.Properties.Caption = "Neues Fenster";
            imageNewWindowCheckEdit.Size = new System.Drawing.Size(110, 19);
            imageNewWindowCheckEdit.TabIndex = 0;
            // 
            // imageNoFollowCheckEdit
            // 
            imageNoFollowCheckEdit.Location = new System.Drawing.Point(0, 22);
            imageNoFollowCheckEdit.Name = "imageNoFollowCheckEdit";
            imageNoFollowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            imageNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
            imageNoFollowCheckEdit.Properties.AutoWidth = true;
            imageNoFollowCheckEdit.Properties.Caption = "\"nofollow\" für Google";
            imageNoFollowCheckEdit.Size = new System.Drawing.Size(154, 19);
            imageNoFollowCheckEdit.TabIndex = 1;
            // 
            // textTabsSmallControl1
            // 
            textTabsSmallControl1.Dock = System.Windows.Forms.DockStyle.Top;
            textTabsSmallControl1.Location = new System.Drawing.Point(0, 0);
            textTabsSmallControl1.Name = "textTabsSmallControl1";
            textTabsSmallControl1.Size = new System.Drawing.Size(445, 48);
            textTabsSmallControl1.TabIndex = 0;
            textTabsSmallControl1.SelectedIndexChanged += new System.EventHandler(textTabsSmallControl1_SelectedIndexChanged);
            // 
            // SelectLinkForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(445, 408);
            Controls.Add(tabContainerPanel);
            Controls.Add(textTabsSmallControl1);
            Controls.Add(formBottomPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectLinkForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Link";
            InitializeTabPage += new System.EventHandler<InitializeTabPageEventArgs>(UrlEnterFormNew_InitializeTabPage);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(SelectLinkForm_FormClosing);
            Load += new System.EventHandler(SelectLinkForm_Load);
            Shown += new System.EventHandler(SelectLinkForm_Shown);
            formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabContainerPanel)).EndInit();
            tabContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
            tabControl.ResumeLayout(false);
            internTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl1)).EndInit();
            MyPureBorderlessPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pageTreeBorderPanel)).EndInit();
            pageTreeBorderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelOptionsInternal)).EndInit();
            panelOptionsInternal.ResumeLayout(false);
            panelOptionsInternal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(queryStringTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(queryStringTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(internNewWindowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(internNoFollowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(articleComboBox.Properties)).EndInit();
            externTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl4)).EndInit();
            MyPureBorderlessPanelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(externUrlTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(externUrlTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsExternal)).EndInit();
            panelOptionsExternal.ResumeLayout(false);
            panelOptionsExternal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(externNewWindowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(externNoFollowCheckEdit.Properties)).EndInit();
            fileTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl2)).EndInit();
            MyPureBorderlessPanelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fileTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fileTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(filePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsFile)).EndInit();
            panelOptionsFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fileNewWindowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fileNoFollowCheckEdit.Properties)).EndInit();
            imageTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MyPureBorderlessPanelControl3)).EndInit();
            MyPureBorderlessPanelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imageTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imagePreviewPanel)).EndInit();
            imagePreviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imagePreviewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelOptionsImage)).EndInit();
            panelOptionsImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imageNewWindowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageNoFollowCheckEdit.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonNoLink;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu filePopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonImportFile2;
        private DevExpress.XtraBars.BarButtonItem buttonSelectExistingFile;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabControl tabControl;
        private SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage internTabPage;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsInternal;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit internNewWindowCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit internNoFollowCheckEdit;
        private SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit articleComboBox;
        private PageSelectTreeControl pageTreeControl;
        private SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage externTabPage;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit externUrlTextBox;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsExternal;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit externNewWindowCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit externNoFollowCheckEdit;
        private SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage fileTabPage;
        private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton buttonImportFile;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsFile;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit fileNewWindowCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit fileNoFollowCheckEdit;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit fileTextBox;
        private SolsaRel.Skinning.CustomTabControl.MyLazyHelperXtraTabPage imageTabPage;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel imagePreviewPanel;
        private NorvoFen.Main.Assets.Images.Main.LightweightImagePreviewControl imagePreviewControl;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl panelOptionsImage;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit imageNewWindowCheckEdit;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit imageNoFollowCheckEdit;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit imageTextBox;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl4;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl1;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl2;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl MyPureBorderlessPanelControl3;
        private SolsaRel.Skinning.CustomPanel.MyPureBorderlessPanelControl tabContainerPanel;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel pageTreeBorderPanel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonImportImage;
        private SolsaRel.Specialized.TextTabs.TextTabsSmallControl textTabsSmallControl1;
        private SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit queryStringTextEdit;
    }
}
