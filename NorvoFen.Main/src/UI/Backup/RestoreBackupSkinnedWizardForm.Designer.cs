namespace NorvoFen.Main.UI.Backup
{
   partial class RestoreBackupSkinnedWizardForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreBackupSkinnedWizardForm));
         this.wizardControl = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl();
         this.welcomeWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
         this.openItemHyperLink = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
         this.gridFillingProgressPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
         this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
         this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
         this.filesGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
         this.filesGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
         this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
         this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
         this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
         this.CmdOpen = new SolsaRel.Skinning.CustomButton.MySimpleButton();
         this.selectDestinationWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
         this.NewFolderNameTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
         this.NewFolderNameLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
         this.progressWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
         this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
         this.errorOccurredWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
         this.mySimpleButton1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
         this.errorTextMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
         this.successWizardPage = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage();
         this.pictureBox3 = new System.Windows.Forms.PictureBox();
         this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
         this.myWizardFooterPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl();
         this.myWizardTopHeaderPanelControl1 = new SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl();
         this.fillFilesListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
         this.restoreBackgroundWorker = new System.ComponentModel.BackgroundWorker();
         ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
         this.wizardControl.SuspendLayout();
         this.welcomeWizardPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.openItemHyperLink.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridFillingProgressPanel)).BeginInit();
         this.gridFillingProgressPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).BeginInit();
         this.selectDestinationWizardPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox.Properties)).BeginInit();
         this.progressWizardPage.SuspendLayout();
         this.errorOccurredWizardPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
         this.successWizardPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
         this.SuspendLayout();
         // 
         // wizardControl
         // 
         resources.ApplyResources(this.wizardControl, "wizardControl");
         this.wizardControl.Name = "wizardControl";
         this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
         this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.welcomeWizardPage,
            this.selectDestinationWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage,
            this.successWizardPage});
         this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
         this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
         this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
         this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedTabPageChanged);
         this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedTabPageChanging);
         // 
         // welcomeWizardPage
         // 
         this.welcomeWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("welcomeWizardPage.Appearance.PageClient.BackColor")));
         this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
         this.welcomeWizardPage.Controls.Add(this.openItemHyperLink);
         this.welcomeWizardPage.Controls.Add(this.gridFillingProgressPanel);
         this.welcomeWizardPage.Controls.Add(this.filesGridControl);
         this.welcomeWizardPage.Controls.Add(this.CmdOpen);
         resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
         this.welcomeWizardPage.Name = "welcomeWizardPage";
         // 
         // openItemHyperLink
         // 
         this.openItemHyperLink.AllowAutoWidth = true;
         this.openItemHyperLink.CausesValidation = false;
         resources.ApplyResources(this.openItemHyperLink, "openItemHyperLink");
         this.openItemHyperLink.Name = "openItemHyperLink";
         this.openItemHyperLink.Properties.AllowFocused = false;
         this.openItemHyperLink.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("openItemHyperLink.Properties.Appearance.BackColor")));
         this.openItemHyperLink.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("openItemHyperLink.Properties.Appearance.Font")));
         this.openItemHyperLink.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("openItemHyperLink.Properties.Appearance.ForeColor")));
         this.openItemHyperLink.Properties.Appearance.Options.UseBackColor = true;
         this.openItemHyperLink.Properties.Appearance.Options.UseFont = true;
         this.openItemHyperLink.Properties.Appearance.Options.UseForeColor = true;
         this.openItemHyperLink.Properties.Appearance.Options.UseTextOptions = true;
         this.openItemHyperLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.openItemHyperLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.openItemHyperLink.Properties.ReadOnly = true;
         this.openItemHyperLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.openItemHyperLink_OpenLink);
         // 
         // gridFillingProgressPanel
         // 
         resources.ApplyResources(this.gridFillingProgressPanel, "gridFillingProgressPanel");
         this.gridFillingProgressPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("gridFillingProgressPanel.Appearance.BackColor")));
         this.gridFillingProgressPanel.Appearance.Options.UseBackColor = true;
         this.gridFillingProgressPanel.Controls.Add(this.labelControl2);
         this.gridFillingProgressPanel.Controls.Add(this.marqueeProgressBarControl1);
         this.gridFillingProgressPanel.Name = "gridFillingProgressPanel";
         // 
         // labelControl2
         // 
         resources.ApplyResources(this.labelControl2, "labelControl2");
         this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
         this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this.labelControl2.Name = "labelControl2";
         // 
         // marqueeProgressBarControl1
         // 
         resources.ApplyResources(this.marqueeProgressBarControl1, "marqueeProgressBarControl1");
         this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
         // 
         // filesGridControl
         // 
         resources.ApplyResources(this.filesGridControl, "filesGridControl");
         this.filesGridControl.MainView = this.filesGridView;
         this.filesGridControl.Name = "filesGridControl";
         this.filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.filesGridView});
         // 
         // filesGridView
         // 
         this.filesGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.Empty.Font")));
         this.filesGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.EvenRow.Font")));
         this.filesGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.FocusedCell.Font")));
         this.filesGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.FocusedRow.Font")));
         this.filesGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.GroupPanel.Font")));
         this.filesGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.GroupRow.Font")));
         this.filesGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.HeaderPanel.Font")));
         this.filesGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.OddRow.Font")));
         this.filesGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.Row.Font")));
         this.filesGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.SelectedRow.Font")));
         this.filesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.sizeGridColumn,
            this.modifiedAtGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
         this.filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
         this.filesGridView.GridControl = this.filesGridControl;
         this.filesGridView.Name = "filesGridView";
         this.filesGridView.OptionsBehavior.Editable = false;
         this.filesGridView.OptionsCustomization.AllowColumnMoving = false;
         this.filesGridView.OptionsCustomization.AllowFilter = false;
         this.filesGridView.OptionsCustomization.AllowGroup = false;
         this.filesGridView.OptionsCustomization.AllowQuickHideColumns = false;
         this.filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.filesGridView.OptionsSelection.UseIndicatorForSelection = false;
         this.filesGridView.OptionsView.EnableAppearanceEvenRow = true;
         this.filesGridView.OptionsView.ShowGroupPanel = false;
         this.filesGridView.OptionsView.ShowHorzLines = false;
         this.filesGridView.OptionsView.ShowIndicator = false;
         this.filesGridView.OptionsView.ShowVertLines = false;
         this.filesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
         this.filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.filesGridView_CustomColumnSort);
         // 
         // nameGridColumn
         // 
         resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
         this.nameGridColumn.FieldName = "Name";
         this.nameGridColumn.Name = "nameGridColumn";
         // 
         // sizeGridColumn
         // 
         this.sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
         this.sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
         this.sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         resources.ApplyResources(this.sizeGridColumn, "sizeGridColumn");
         this.sizeGridColumn.FieldName = "PrintableFileSize";
         this.sizeGridColumn.MinWidth = 10;
         this.sizeGridColumn.Name = "sizeGridColumn";
         this.sizeGridColumn.OptionsColumn.AllowSize = false;
         this.sizeGridColumn.OptionsColumn.FixedWidth = true;
         this.sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
         // 
         // modifiedAtGridColumn
         // 
         resources.ApplyResources(this.modifiedAtGridColumn, "modifiedAtGridColumn");
         this.modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
         this.modifiedAtGridColumn.MinWidth = 10;
         this.modifiedAtGridColumn.Name = "modifiedAtGridColumn";
         this.modifiedAtGridColumn.OptionsColumn.AllowSize = false;
         this.modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
         this.modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
         // 
         // nonVisibleFileExists
         // 
         resources.ApplyResources(this.nonVisibleFileExists, "nonVisibleFileExists");
         this.nonVisibleFileExists.FieldName = "FileExists";
         this.nonVisibleFileExists.Name = "nonVisibleFileExists";
         // 
         // nonVisibleSizeNumeric
         // 
         resources.ApplyResources(this.nonVisibleSizeNumeric, "nonVisibleSizeNumeric");
         this.nonVisibleSizeNumeric.FieldName = "FileSize";
         this.nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
         // 
         // nonVisibleFileChangeDate
         // 
         resources.ApplyResources(this.nonVisibleFileChangeDate, "nonVisibleFileChangeDate");
         this.nonVisibleFileChangeDate.FieldName = "FileChangeDate";
         this.nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
         // 
         // CmdOpen
         // 
         resources.ApplyResources(this.CmdOpen, "CmdOpen");
         this.CmdOpen.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOpen.Appearance.Font")));
         this.CmdOpen.Appearance.Options.UseFont = true;
         this.CmdOpen.Name = "CmdOpen";
         this.CmdOpen.WantDrawFocusRectangle = true;
         this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
         // 
         // selectDestinationWizardPage
         // 
         this.selectDestinationWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("selectDestinationWizardPage.Appearance.PageClient.BackColor")));
         this.selectDestinationWizardPage.Appearance.PageClient.Options.UseBackColor = true;
         this.selectDestinationWizardPage.Controls.Add(this.NewFolderNameTextBox);
         this.selectDestinationWizardPage.Controls.Add(this.NewFolderNameLabel);
         resources.ApplyResources(this.selectDestinationWizardPage, "selectDestinationWizardPage");
         this.selectDestinationWizardPage.Name = "selectDestinationWizardPage";
         // 
         // NewFolderNameTextBox
         // 
         resources.ApplyResources(this.NewFolderNameTextBox, "NewFolderNameTextBox");
         this.NewFolderNameTextBox.Bold = false;
         this.NewFolderNameTextBox.Name = "NewFolderNameTextBox";
         this.NewFolderNameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NewFolderNameTextBox.Properties.Appearance.Font")));
         this.NewFolderNameTextBox.Properties.Appearance.Options.UseFont = true;
         this.NewFolderNameTextBox.EditValueChanged += new System.EventHandler(this.NewFolderNameTextBox_EditValueChanged);
         // 
         // NewFolderNameLabel
         // 
         this.NewFolderNameLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NewFolderNameLabel.Appearance.Font")));
         resources.ApplyResources(this.NewFolderNameLabel, "NewFolderNameLabel");
         this.NewFolderNameLabel.Name = "NewFolderNameLabel";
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
         this.mySimpleButton1.WantDrawFocusRectangle = false;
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
         // successWizardPage
         // 
         this.successWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("successWizardPage.Appearance.PageClient.BackColor")));
         this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
         this.successWizardPage.Controls.Add(this.pictureBox3);
         this.successWizardPage.Controls.Add(this.labelControl1);
         resources.ApplyResources(this.successWizardPage, "successWizardPage");
         this.successWizardPage.Name = "successWizardPage";
         // 
         // pictureBox3
         // 
         resources.ApplyResources(this.pictureBox3, "pictureBox3");
         this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
         this.pictureBox3.Name = "pictureBox3";
         this.pictureBox3.TabStop = false;
         // 
         // labelControl1
         // 
         resources.ApplyResources(this.labelControl1, "labelControl1");
         this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
         this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this.labelControl1.Name = "labelControl1";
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
         // fillFilesListBackgroundWorker
         // 
         this.fillFilesListBackgroundWorker.WorkerReportsProgress = true;
         this.fillFilesListBackgroundWorker.WorkerSupportsCancellation = true;
         this.fillFilesListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fillFilesListBackgroundWorker_DoWork);
         this.fillFilesListBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fillFilesListBackgroundWorker_ProgressChanged);
         this.fillFilesListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fillFilesListBackgroundWorker_RunWorkerCompleted);
         // 
         // restoreBackgroundWorker
         // 
         this.restoreBackgroundWorker.WorkerReportsProgress = true;
         this.restoreBackgroundWorker.WorkerSupportsCancellation = true;
         this.restoreBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.restoreBackgroundWorker_DoWork);
         this.restoreBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.restoreBackgroundWorker_ProgressChanged);
         this.restoreBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.restoreBackgroundWorker_RunWorkerCompleted);
         // 
         // RestoreBackupSkinnedWizardForm
         // 
         this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RestoreBackupSkinnedWizardForm.Appearance.Font")));
         this.Appearance.Options.UseFont = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.wizardControl);
         this.Controls.Add(this.myWizardFooterPanelControl1);
         this.Controls.Add(this.myWizardTopHeaderPanelControl1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "RestoreBackupSkinnedWizardForm";
         this.ShowInTaskbar = false;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RestoreBackupWizardForm_FormClosing);
         this.Load += new System.EventHandler(this.RestoreBackupWizardForm_Load);
         this.Shown += new System.EventHandler(this.RestoreBackupWizardForm_Shown);
         ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
         this.wizardControl.ResumeLayout(false);
         this.welcomeWizardPage.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.openItemHyperLink.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridFillingProgressPanel)).EndInit();
         this.gridFillingProgressPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).EndInit();
         this.selectDestinationWizardPage.ResumeLayout(false);
         this.selectDestinationWizardPage.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox.Properties)).EndInit();
         this.progressWizardPage.ResumeLayout(false);
         this.errorOccurredWizardPage.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
         this.successWizardPage.ResumeLayout(false);
         this.successWizardPage.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabControl wizardControl;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage progressWizardPage;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage errorOccurredWizardPage;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage successWizardPage;
      private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
      private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardFooterPanelControl myWizardFooterPanelControl1;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage selectDestinationWizardPage;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTabPage welcomeWizardPage;
      private SolsaRel.Skinning.CustomWizardHandMade.MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
      private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
      private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit openItemHyperLink;
      private SolsaRel.Skinning.CustomPanel.MyPanelControl gridFillingProgressPanel;
      private SolsaRel.Skinning.CustomGrid.MyGridView filesGridView;
      private SolsaRel.Skinning.CustomGrid.MyGridControl filesGridControl;
      private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
      private DevExpress.XtraGrid.Columns.GridColumn sizeGridColumn;
      private DevExpress.XtraGrid.Columns.GridColumn modifiedAtGridColumn;
      private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileExists;
      private DevExpress.XtraGrid.Columns.GridColumn nonVisibleSizeNumeric;
      private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;
      private System.Windows.Forms.PictureBox pictureBox3;
      private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit errorTextMemoEdit;
      private SolsaRel.Skinning.CustomButton.MySimpleButton mySimpleButton1;
      private SolsaRel.Skinning.CustomButton.MySimpleButton CmdOpen;
      private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
      private SolsaRel.Skinning.CustomTextEdit.MyTextEdit NewFolderNameTextBox;
      private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl NewFolderNameLabel;
      private System.ComponentModel.BackgroundWorker fillFilesListBackgroundWorker;
      private System.ComponentModel.BackgroundWorker restoreBackgroundWorker;
   }
}
