namespace NorvoFen.Main.UI.PageItems.Databases
{
    partial class ImportDatabaseSkinnedWizardForm
    {
        /// <summary>
        /// Benötigte Designervariable.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDatabaseSkinnedWizardForm));
            this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
            this.fileSelectionWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.sourceFilePathTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonBrowseForFile = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOpenFile = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.tableSelectionWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.previewListView = new NorvoFen.Main.UI.PageItems.Databases.ImportDatabasePreviewControl();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.tableListView = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.firstRowContainsHeadlineCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.rangeRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.tableRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.fieldAssociationsWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.buttonSuggestion = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonRemove = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonConnect = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.databaseStyleFieldsListView = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.associationsListView = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.fieldsToImportListView = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
            this.labelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
            this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
            this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
            this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.fileSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).BeginInit();
            this.tableSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRowContainsHeadlineCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableRadioButton.Properties)).BeginInit();
            this.fieldAssociationsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.databaseStyleFieldsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsToImportListView)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.fileSelectionWizardPage;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.fileSelectionWizardPage,
            this.tableSelectionWizardPage,
            this.fieldAssociationsWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // fileSelectionWizardPage
            // 
            this.fileSelectionWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("fileSelectionWizardPage.Appearance.PageClient.BackColor")));
            this.fileSelectionWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.fileSelectionWizardPage.Controls.Add(this.sourceFilePathTextBox);
            this.fileSelectionWizardPage.Controls.Add(this.myLabelControl1);
            this.fileSelectionWizardPage.Controls.Add(this.buttonBrowseForFile);
            this.fileSelectionWizardPage.Controls.Add(this.buttonOpenFile);
            resources.ApplyResources(this.fileSelectionWizardPage, "fileSelectionWizardPage");
            this.fileSelectionWizardPage.Name = "fileSelectionWizardPage";
            // 
            // sourceFilePathTextBox
            // 
            resources.ApplyResources(this.sourceFilePathTextBox, "sourceFilePathTextBox");
            this.sourceFilePathTextBox.Bold = false;
            this.sourceFilePathTextBox.Name = "sourceFilePathTextBox";
            this.sourceFilePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sourceFilePathTextBox.Properties.Appearance.Font")));
            this.sourceFilePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.sourceFilePathTextBox.EditValueChanged += new System.EventHandler(this.sourceFilePathTextBox_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // buttonBrowseForFile
            // 
            resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
            this.buttonBrowseForFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseForFile.Appearance.Font")));
            this.buttonBrowseForFile.Appearance.Options.UseFont = true;
            this.buttonBrowseForFile.Name = "buttonBrowseForFile";
            this.buttonBrowseForFile.WantDrawFocusRectangle = true;
            this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOpenFile.Appearance.Font")));
            this.buttonOpenFile.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.buttonOpenFile, "buttonOpenFile");
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.WantDrawFocusRectangle = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // tableSelectionWizardPage
            // 
            this.tableSelectionWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tableSelectionWizardPage.Appearance.PageClient.BackColor")));
            this.tableSelectionWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.tableSelectionWizardPage.Controls.Add(this.previewListView);
            this.tableSelectionWizardPage.Controls.Add(this.labelControl2);
            this.tableSelectionWizardPage.Controls.Add(this.tableListView);
            this.tableSelectionWizardPage.Controls.Add(this.firstRowContainsHeadlineCheckBox);
            this.tableSelectionWizardPage.Controls.Add(this.rangeRadioButton);
            this.tableSelectionWizardPage.Controls.Add(this.tableRadioButton);
            resources.ApplyResources(this.tableSelectionWizardPage, "tableSelectionWizardPage");
            this.tableSelectionWizardPage.Name = "tableSelectionWizardPage";
            // 
            // previewListView
            // 
            resources.ApplyResources(this.previewListView, "previewListView");
            this.previewListView.AutoCheckSelected = true;
            this.previewListView.ColumnTypes = null;
            this.previewListView.ConnectionMode = ImportDatabasePreviewControl.ConnectionModeType.Unknown;
            this.previewListView.ConnectionString = null;
            this.previewListView.FullRowSelect = true;
            this.previewListView.GridLines = true;
            this.previewListView.HideSelection = false;
            this.previewListView.Name = "previewListView";
            this.previewListView.ShowItemToolTips = true;
            this.previewListView.UseCompatibleStateImageBehavior = false;
            this.previewListView.UseTriStateCheckBoxes = false;
            this.previewListView.View = System.Windows.Forms.View.Details;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // tableListView
            // 
            resources.ApplyResources(this.tableListView, "tableListView");
            this.tableListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tableListView.Appearance.Font")));
            this.tableListView.Appearance.Options.UseFont = true;
            this.tableListView.Name = "tableListView";
            this.tableListView.SelectedIndexChanged += new System.EventHandler(this.tableListView_SelectedIndexChanged);
            // 
            // firstRowContainsHeadlineCheckBox
            // 
            resources.ApplyResources(this.firstRowContainsHeadlineCheckBox, "firstRowContainsHeadlineCheckBox");
            this.firstRowContainsHeadlineCheckBox.Name = "firstRowContainsHeadlineCheckBox";
            this.firstRowContainsHeadlineCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("firstRowContainsHeadlineCheckBox.Properties.Appearance.Font")));
            this.firstRowContainsHeadlineCheckBox.Properties.Appearance.Options.UseFont = true;
            this.firstRowContainsHeadlineCheckBox.Properties.AutoWidth = true;
            this.firstRowContainsHeadlineCheckBox.Properties.Caption = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.Caption");
            this.firstRowContainsHeadlineCheckBox.CheckedChanged += new System.EventHandler(this.firstRowContainsHeadlineCheckBox_CheckedChanged);
            // 
            // rangeRadioButton
            // 
            resources.ApplyResources(this.rangeRadioButton, "rangeRadioButton");
            this.rangeRadioButton.Name = "rangeRadioButton";
            this.rangeRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("rangeRadioButton.Properties.Appearance.Font")));
            this.rangeRadioButton.Properties.Appearance.Options.UseFont = true;
            this.rangeRadioButton.Properties.AutoWidth = true;
            this.rangeRadioButton.Properties.Caption = resources.GetString("rangeRadioButton.Properties.Caption");
            this.rangeRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rangeRadioButton.Properties.RadioGroupIndex = 1;
            this.rangeRadioButton.TabStop = false;
            this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.rangeRadioButton_CheckedChanged);
            // 
            // tableRadioButton
            // 
            resources.ApplyResources(this.tableRadioButton, "tableRadioButton");
            this.tableRadioButton.Name = "tableRadioButton";
            this.tableRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tableRadioButton.Properties.Appearance.Font")));
            this.tableRadioButton.Properties.Appearance.Options.UseFont = true;
            this.tableRadioButton.Properties.AutoWidth = true;
            this.tableRadioButton.Properties.Caption = resources.GetString("tableRadioButton.Properties.Caption");
            this.tableRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.tableRadioButton.Properties.RadioGroupIndex = 1;
            this.tableRadioButton.TabStop = false;
            this.tableRadioButton.CheckedChanged += new System.EventHandler(this.tableRadioButton_CheckedChanged);
            // 
            // fieldAssociationsWizardPage
            // 
            this.fieldAssociationsWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("fieldAssociationsWizardPage.Appearance.PageClient.BackColor")));
            this.fieldAssociationsWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.fieldAssociationsWizardPage.Controls.Add(this.buttonSuggestion);
            this.fieldAssociationsWizardPage.Controls.Add(this.buttonRemove);
            this.fieldAssociationsWizardPage.Controls.Add(this.buttonConnect);
            this.fieldAssociationsWizardPage.Controls.Add(this.databaseStyleFieldsListView);
            this.fieldAssociationsWizardPage.Controls.Add(this.associationsListView);
            this.fieldAssociationsWizardPage.Controls.Add(this.fieldsToImportListView);
            this.fieldAssociationsWizardPage.Controls.Add(this.labelControl4);
            this.fieldAssociationsWizardPage.Controls.Add(this.labelControl5);
            this.fieldAssociationsWizardPage.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.fieldAssociationsWizardPage, "fieldAssociationsWizardPage");
            this.fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
            // 
            // buttonSuggestion
            // 
            resources.ApplyResources(this.buttonSuggestion, "buttonSuggestion");
            this.buttonSuggestion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSuggestion.Appearance.Font")));
            this.buttonSuggestion.Appearance.Options.UseFont = true;
            this.buttonSuggestion.Name = "buttonSuggestion";
            this.buttonSuggestion.WantDrawFocusRectangle = true;
            this.buttonSuggestion.Click += new System.EventHandler(this.buttonSuggestion_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemove.Appearance.Font")));
            this.buttonRemove.Appearance.Options.UseFont = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.WantDrawFocusRectangle = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonConnect.Appearance.Font")));
            this.buttonConnect.Appearance.Options.UseFont = true;
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.WantDrawFocusRectangle = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // databaseStyleFieldsListView
            // 
            resources.ApplyResources(this.databaseStyleFieldsListView, "databaseStyleFieldsListView");
            this.databaseStyleFieldsListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("databaseStyleFieldsListView.Appearance.Font")));
            this.databaseStyleFieldsListView.Appearance.Options.UseFont = true;
            this.databaseStyleFieldsListView.Name = "databaseStyleFieldsListView";
            this.databaseStyleFieldsListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.databaseStyleFieldsListView.SelectedIndexChanged += new System.EventHandler(this.databaseStyleFieldsListView_SelectedIndexChanged);
            // 
            // associationsListView
            // 
            resources.ApplyResources(this.associationsListView, "associationsListView");
            this.associationsListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("associationsListView.Appearance.Font")));
            this.associationsListView.Appearance.Options.UseFont = true;
            this.associationsListView.Name = "associationsListView";
            this.associationsListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.associationsListView.SelectedIndexChanged += new System.EventHandler(this.associationsListView_SelectedIndexChanged);
            // 
            // fieldsToImportListView
            // 
            this.fieldsToImportListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fieldsToImportListView.Appearance.Font")));
            this.fieldsToImportListView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.fieldsToImportListView, "fieldsToImportListView");
            this.fieldsToImportListView.Name = "fieldsToImportListView";
            this.fieldsToImportListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.fieldsToImportListView.SelectedIndexChanged += new System.EventHandler(this.fieldsToImportListView_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // progressWizardPage
            // 
            this.progressWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("progressWizardPage.Appearance.PageClient.BackColor")));
            this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.progressWizardPage.Controls.Add(this.progressControl);
            resources.ApplyResources(this.progressWizardPage, "progressWizardPage");
            this.progressWizardPage.Name = "progressWizardPage";
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
            this.progressControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("progressControl.Appearance.Font")));
            this.progressControl.Appearance.Options.UseBackColor = true;
            this.progressControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = true;
            // 
            // errorOccurredWizardPage
            // 
            this.errorOccurredWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("errorOccurredWizardPage.Appearance.PageClient.BackColor")));
            this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
            this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
            resources.ApplyResources(this.errorOccurredWizardPage, "errorOccurredWizardPage");
            this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
            // 
            // mySimpleButton1
            // 
            resources.ApplyResources(this.mySimpleButton1, "mySimpleButton1");
            this.mySimpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mySimpleButton1.Appearance.Font")));
            this.mySimpleButton1.Appearance.Options.UseFont = true;
            this.mySimpleButton1.Name = "mySimpleButton1";
            this.mySimpleButton1.WantDrawFocusRectangle = true;
            this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
            // 
            // errorTextMemoEdit
            // 
            resources.ApplyResources(this.errorTextMemoEdit, "errorTextMemoEdit");
            this.errorTextMemoEdit.Name = "errorTextMemoEdit";
            this.errorTextMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorTextMemoEdit.Properties.Appearance.Font")));
            this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.errorTextMemoEdit.Properties.ReadOnly = true;
            // 
            // myWizardFooterPanelControl1
            // 
            this.myWizardFooterPanelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myWizardFooterPanelControl1.Appearance.Font")));
            this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.myWizardFooterPanelControl1, "myWizardFooterPanelControl1");
            this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 46);
            this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
            // 
            // myWizardTopHeaderPanelControl1
            // 
            resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
            this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
            this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
            this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
            // 
            // importBackgroundWorker
            // 
            this.importBackgroundWorker.WorkerReportsProgress = true;
            this.importBackgroundWorker.WorkerSupportsCancellation = true;
            this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importBackgroundWorker_DoWork);
            this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importBackgroundWorker_ProgressChanged);
            this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importBackgroundWorker_RunWorkerCompleted);
            // 
            // ImportDatabaseSkinnedWizardForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportDatabaseSkinnedWizardForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDatabaseSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDatabaseWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportDatabaseWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.fileSelectionWizardPage.ResumeLayout(false);
            this.fileSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).EndInit();
            this.tableSelectionWizardPage.ResumeLayout(false);
            this.tableSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRowContainsHeadlineCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableRadioButton.Properties)).EndInit();
            this.fieldAssociationsWizardPage.ResumeLayout(false);
            this.fieldAssociationsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.databaseStyleFieldsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.associationsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsToImportListView)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage fileSelectionWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
        private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage tableSelectionWizardPage;
        private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage fieldAssociationsWizardPage;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sourceFilePathTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOpenFile;
        private ImportDatabasePreviewControl previewListView;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl tableListView;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit firstRowContainsHeadlineCheckBox;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit rangeRadioButton;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit tableRadioButton;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSuggestion;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonRemove;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonConnect;
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl databaseStyleFieldsListView;
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl associationsListView;
        private SolsaRel.Skinning.CustomListBox.MyListBoxControl fieldsToImportListView;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl4;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl5;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private System.ComponentModel.BackgroundWorker importBackgroundWorker;

    }
}
