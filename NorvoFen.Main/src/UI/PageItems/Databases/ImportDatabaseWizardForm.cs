/*
 * A four-page wizard that imports rows from an Excel workbook or Access database into the
 * WebDatabase in ElementToEdit. The pages run in order: pick a file, pick a table, view or sheet
 * and preview it, map source columns onto the database style's fields, then run the import. Each
 * page is set up lazily the first time it is shown, and that state is cleared whenever the file or
 * preview changes. Once the columns are mapped, the rows, the target and the mappings are gathered
 * on the UI thread and handed to a BackgroundWorker. The worker writes the items, and its
 * completion either closes the form with OK or re-enables the processing page after an error or a
 * cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.OleDB;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.PageItems.Common;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;

namespace NorvoFen.Main.UI.PageItems.Databases
{
	public class ImportDatabaseWizardForm : PageItemEditFormNewBase
	{
		/// <summary>
		/// Pages whose setup routine has already run. Removing a page from this set makes
		/// wizardControl_SelectedPageChanged rebuild it the next time it is shown.
		/// </summary>
		private readonly Set<DevExpress.XtraWizard.BaseWizardPage> _everDisplayedPage = new Set<DevExpress.XtraWizard.BaseWizardPage>();
		/// <summary>
		/// Table and view names from the last query in initConnection. The two radio buttons choose
		/// which list fillList shows.
		/// </summary>
		private readonly List<string> _tableNames = new List<string>();
		private readonly List<string> _viewNames = new List<string>();

		/// <summary>
		/// Wrapper put into tableListView. Its ToString gives the bare name that
		/// setPreviewActiveTable passes to the preview.
		/// </summary>
		private class TableItem
		{
			public string Name { get; set; }

			public override string ToString()
			{
				return Name;
			}
		}
		
		private IContainer components = null;
		private DevExpress.XtraWizard.WizardControl wizardControl;
		private DevExpress.XtraWizard.WelcomeWizardPage fileSelectionWizardPage;
		private DevExpress.XtraWizard.CompletionWizardPage processingWizardPage;
		private DevExpress.XtraEditors.SimpleButton buttonBrowseForFile;
		private DevExpress.XtraEditors.SimpleButton buttonOpenFile;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit sourceFilePathTextBox;
		private DevExpress.XtraWizard.WizardPage tableSelectionWizardPage;
		private DevExpress.XtraEditors.CheckEdit rangeRadioButton;
		private DevExpress.XtraEditors.CheckEdit tableRadioButton;
		private DevExpress.XtraEditors.CheckEdit firstRowContainsHeadlineCheckBox;
		private DevExpress.XtraEditors.ListBoxControl tableListView;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private ImportDatabasePreviewControl previewListView;
		private DevExpress.XtraWizard.WizardPage fieldAssociationsWizardPage;
		private DevExpress.XtraEditors.ListBoxControl fieldsToImportListView;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ListBoxControl databaseStyleFieldsListView;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton buttonSuggestion;
		private DevExpress.XtraEditors.SimpleButton buttonRemove;
		private DevExpress.XtraEditors.SimpleButton buttonConnect;
		private DevExpress.XtraEditors.ListBoxControl associationsListView;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx progressControl;
		private BackgroundWorker importBackgroundWorker;
		/// <summary>
		/// True from the start of process until handleAfterProcessing. While it is set, cancel and
		/// close ask for confirmation instead of closing.
		/// </summary>
		private bool _isProcessing;
		/// <summary>
		/// File whose table and view names were last queried. initConnection compares it with the
		/// current path to skip a re-query of the same file.
		/// </summary>
		private FileInfo _lastConnectionFilePath;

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
		/// The order of Pages.AddRange sets the navigation order: file, table, field mapping,
		/// processing. The worker is set up to report progress and to accept cancellation.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDatabaseWizardForm));
			this.wizardControl = new DevExpress.XtraWizard.WizardControl();
			this.fileSelectionWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.sourceFilePathTextBox = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.buttonBrowseForFile = new DevExpress.XtraEditors.SimpleButton();
			this.buttonOpenFile = new DevExpress.XtraEditors.SimpleButton();
			this.processingWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
			this.tableSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.previewListView = new ImportDatabasePreviewControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.tableListView = new DevExpress.XtraEditors.ListBoxControl();
			this.firstRowContainsHeadlineCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.rangeRadioButton = new DevExpress.XtraEditors.CheckEdit();
			this.tableRadioButton = new DevExpress.XtraEditors.CheckEdit();
			this.fieldAssociationsWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.buttonSuggestion = new DevExpress.XtraEditors.SimpleButton();
			this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
			this.buttonConnect = new DevExpress.XtraEditors.SimpleButton();
			this.databaseStyleFieldsListView = new DevExpress.XtraEditors.ListBoxControl();
			this.associationsListView = new DevExpress.XtraEditors.ListBoxControl();
			this.fieldsToImportListView = new DevExpress.XtraEditors.ListBoxControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.fileSelectionWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).BeginInit();
			this.processingWizardPage.SuspendLayout();
			this.tableSelectionWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstRowContainsHeadlineCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeRadioButton.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableRadioButton.Properties)).BeginInit();
			this.fieldAssociationsWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.databaseStyleFieldsListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.associationsListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldsToImportListView)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.Controls.Add(this.fileSelectionWizardPage);
			this.wizardControl.Controls.Add(this.processingWizardPage);
			this.wizardControl.Controls.Add(this.tableSelectionWizardPage);
			this.wizardControl.Controls.Add(this.fieldAssociationsWizardPage);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.fileSelectionWizardPage,
            this.tableSelectionWizardPage,
            this.fieldAssociationsWizardPage,
            this.processingWizardPage});
			this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
			this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
			this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
			this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
			// 
			// fileSelectionWizardPage
			// 
			resources.ApplyResources(this.fileSelectionWizardPage, "fileSelectionWizardPage");
			this.fileSelectionWizardPage.Controls.Add(this.sourceFilePathTextBox);
			this.fileSelectionWizardPage.Controls.Add(this.labelControl1);
			this.fileSelectionWizardPage.Controls.Add(this.buttonBrowseForFile);
			this.fileSelectionWizardPage.Controls.Add(this.buttonOpenFile);
			this.fileSelectionWizardPage.Name = "fileSelectionWizardPage";
			// 
			// sourceFilePathTextBox
			// 
			resources.ApplyResources(this.sourceFilePathTextBox, "sourceFilePathTextBox");
			this.sourceFilePathTextBox.Name = "sourceFilePathTextBox";
			this.sourceFilePathTextBox.Properties.AccessibleDescription = resources.GetString("sourceFilePathTextBox.Properties.AccessibleDescription");
			this.sourceFilePathTextBox.Properties.AccessibleName = resources.GetString("sourceFilePathTextBox.Properties.AccessibleName");
			this.sourceFilePathTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.AutoHeight")));
			this.sourceFilePathTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.AutoComplete")));
			this.sourceFilePathTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.BeepOnError")));
			this.sourceFilePathTextBox.Properties.Mask.EditMask = resources.GetString("sourceFilePathTextBox.Properties.Mask.EditMask");
			this.sourceFilePathTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.sourceFilePathTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.MaskType")));
			this.sourceFilePathTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.PlaceHolder")));
			this.sourceFilePathTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.SaveLiteral")));
			this.sourceFilePathTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.ShowPlaceHolders")));
			this.sourceFilePathTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.sourceFilePathTextBox.Properties.NullValuePrompt = resources.GetString("sourceFilePathTextBox.Properties.NullValuePrompt");
			this.sourceFilePathTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sourceFilePathTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.sourceFilePathTextBox.EditValueChanged += new System.EventHandler(this.sourceFilePathTextBox_EditValueChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// buttonBrowseForFile
			// 
			resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
			this.buttonBrowseForFile.Name = "buttonBrowseForFile";
			this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
			// 
			// buttonOpenFile
			// 
			resources.ApplyResources(this.buttonOpenFile, "buttonOpenFile");
			this.buttonOpenFile.Name = "buttonOpenFile";
			this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
			// 
			// processingWizardPage
			// 
			resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
			this.processingWizardPage.Controls.Add(this.progressControl);
			this.processingWizardPage.Name = "processingWizardPage";
			// 
			// progressControl
			// 
			resources.ApplyResources(this.progressControl, "progressControl");
			this.progressControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressControl.Appearance.BackColor")));
			this.progressControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressControl.Appearance.GradientMode")));
			this.progressControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressControl.Appearance.Image")));
			this.progressControl.Appearance.Options.UseBackColor = true;
			this.progressControl.MaximumProgressValue = 100;
			this.progressControl.MinimumProgressValue = 0;
			this.progressControl.Name = "progressControl";
			this.progressControl.ProgressValue = 0;
			this.progressControl.UseProgressBarMarquee = true;
			// 
			// tableSelectionWizardPage
			// 
			resources.ApplyResources(this.tableSelectionWizardPage, "tableSelectionWizardPage");
			this.tableSelectionWizardPage.Controls.Add(this.previewListView);
			this.tableSelectionWizardPage.Controls.Add(this.labelControl2);
			this.tableSelectionWizardPage.Controls.Add(this.tableListView);
			this.tableSelectionWizardPage.Controls.Add(this.firstRowContainsHeadlineCheckBox);
			this.tableSelectionWizardPage.Controls.Add(this.rangeRadioButton);
			this.tableSelectionWizardPage.Controls.Add(this.tableRadioButton);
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
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// tableListView
			// 
			resources.ApplyResources(this.tableListView, "tableListView");
			this.tableListView.Name = "tableListView";
			this.tableListView.SelectedIndexChanged += new System.EventHandler(this.tableListView_SelectedIndexChanged);
			// 
			// firstRowContainsHeadlineCheckBox
			// 
			resources.ApplyResources(this.firstRowContainsHeadlineCheckBox, "firstRowContainsHeadlineCheckBox");
			this.firstRowContainsHeadlineCheckBox.Name = "firstRowContainsHeadlineCheckBox";
			this.firstRowContainsHeadlineCheckBox.Properties.AccessibleDescription = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.AccessibleDescription");
			this.firstRowContainsHeadlineCheckBox.Properties.AccessibleName = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.AccessibleName");
			this.firstRowContainsHeadlineCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("firstRowContainsHeadlineCheckBox.Properties.AutoHeight")));
			this.firstRowContainsHeadlineCheckBox.Properties.AutoWidth = true;
			this.firstRowContainsHeadlineCheckBox.Properties.Caption = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.Caption");
			this.firstRowContainsHeadlineCheckBox.Properties.DisplayValueChecked = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.DisplayValueChecked");
			this.firstRowContainsHeadlineCheckBox.Properties.DisplayValueGrayed = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.DisplayValueGrayed");
			this.firstRowContainsHeadlineCheckBox.Properties.DisplayValueUnchecked = resources.GetString("firstRowContainsHeadlineCheckBox.Properties.DisplayValueUnchecked");
			this.firstRowContainsHeadlineCheckBox.CheckedChanged += new System.EventHandler(this.firstRowContainsHeadlineCheckBox_CheckedChanged);
			// 
			// rangeRadioButton
			// 
			resources.ApplyResources(this.rangeRadioButton, "rangeRadioButton");
			this.rangeRadioButton.Name = "rangeRadioButton";
			this.rangeRadioButton.Properties.AccessibleDescription = resources.GetString("rangeRadioButton.Properties.AccessibleDescription");
			this.rangeRadioButton.Properties.AccessibleName = resources.GetString("rangeRadioButton.Properties.AccessibleName");
			this.rangeRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("rangeRadioButton.Properties.AutoHeight")));
			this.rangeRadioButton.Properties.AutoWidth = true;
			this.rangeRadioButton.Properties.Caption = resources.GetString("rangeRadioButton.Properties.Caption");
			this.rangeRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rangeRadioButton.Properties.DisplayValueChecked = resources.GetString("rangeRadioButton.Properties.DisplayValueChecked");
			this.rangeRadioButton.Properties.DisplayValueGrayed = resources.GetString("rangeRadioButton.Properties.DisplayValueGrayed");
			this.rangeRadioButton.Properties.DisplayValueUnchecked = resources.GetString("rangeRadioButton.Properties.DisplayValueUnchecked");
			this.rangeRadioButton.Properties.RadioGroupIndex = 1;
			this.rangeRadioButton.TabStop = false;
			this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.rangeRadioButton_CheckedChanged);
			// 
			// tableRadioButton
			// 
			resources.ApplyResources(this.tableRadioButton, "tableRadioButton");
			this.tableRadioButton.Name = "tableRadioButton";
			this.tableRadioButton.Properties.AccessibleDescription = resources.GetString("tableRadioButton.Properties.AccessibleDescription");
			this.tableRadioButton.Properties.AccessibleName = resources.GetString("tableRadioButton.Properties.AccessibleName");
			this.tableRadioButton.Properties.AutoHeight = ((bool)(resources.GetObject("tableRadioButton.Properties.AutoHeight")));
			this.tableRadioButton.Properties.AutoWidth = true;
			this.tableRadioButton.Properties.Caption = resources.GetString("tableRadioButton.Properties.Caption");
			this.tableRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.tableRadioButton.Properties.DisplayValueChecked = resources.GetString("tableRadioButton.Properties.DisplayValueChecked");
			this.tableRadioButton.Properties.DisplayValueGrayed = resources.GetString("tableRadioButton.Properties.DisplayValueGrayed");
			this.tableRadioButton.Properties.DisplayValueUnchecked = resources.GetString("tableRadioButton.Properties.DisplayValueUnchecked");
			this.tableRadioButton.Properties.RadioGroupIndex = 1;
			this.tableRadioButton.TabStop = false;
			this.tableRadioButton.CheckedChanged += new System.EventHandler(this.tableRadioButton_CheckedChanged);
			// 
			// fieldAssociationsWizardPage
			// 
			resources.ApplyResources(this.fieldAssociationsWizardPage, "fieldAssociationsWizardPage");
			this.fieldAssociationsWizardPage.Controls.Add(this.buttonSuggestion);
			this.fieldAssociationsWizardPage.Controls.Add(this.buttonRemove);
			this.fieldAssociationsWizardPage.Controls.Add(this.buttonConnect);
			this.fieldAssociationsWizardPage.Controls.Add(this.databaseStyleFieldsListView);
			this.fieldAssociationsWizardPage.Controls.Add(this.associationsListView);
			this.fieldAssociationsWizardPage.Controls.Add(this.fieldsToImportListView);
			this.fieldAssociationsWizardPage.Controls.Add(this.labelControl4);
			this.fieldAssociationsWizardPage.Controls.Add(this.labelControl5);
			this.fieldAssociationsWizardPage.Controls.Add(this.labelControl3);
			this.fieldAssociationsWizardPage.Name = "fieldAssociationsWizardPage";
			// 
			// buttonSuggestion
			// 
			resources.ApplyResources(this.buttonSuggestion, "buttonSuggestion");
			this.buttonSuggestion.Name = "buttonSuggestion";
			this.buttonSuggestion.Click += new System.EventHandler(this.buttonSuggestion_Click);
			// 
			// buttonRemove
			// 
			resources.ApplyResources(this.buttonRemove, "buttonRemove");
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonConnect
			// 
			resources.ApplyResources(this.buttonConnect, "buttonConnect");
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
			// 
			// databaseStyleFieldsListView
			// 
			resources.ApplyResources(this.databaseStyleFieldsListView, "databaseStyleFieldsListView");
			this.databaseStyleFieldsListView.Name = "databaseStyleFieldsListView";
			this.databaseStyleFieldsListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.databaseStyleFieldsListView.SelectedIndexChanged += new System.EventHandler(this.databaseStyleFieldsListView_SelectedIndexChanged);
			// 
			// associationsListView
			// 
			resources.ApplyResources(this.associationsListView, "associationsListView");
			this.associationsListView.Name = "associationsListView";
			this.associationsListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.associationsListView.SelectedIndexChanged += new System.EventHandler(this.associationsListView_SelectedIndexChanged);
			// 
			// fieldsToImportListView
			// 
			resources.ApplyResources(this.fieldsToImportListView, "fieldsToImportListView");
			this.fieldsToImportListView.Name = "fieldsToImportListView";
			this.fieldsToImportListView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.fieldsToImportListView.SelectedIndexChanged += new System.EventHandler(this.fieldsToImportListView_SelectedIndexChanged);
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// importBackgroundWorker
			// 
			this.importBackgroundWorker.WorkerReportsProgress = true;
			this.importBackgroundWorker.WorkerSupportsCancellation = true;
			this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importBackgroundWorker_DoWork);
			this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importBackgroundWorker_ProgressChanged);
			this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importBackgroundWorker_RunWorkerCompleted);
			// 
			// ImportDatabaseWizardForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportDatabaseWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDatabaseWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.ImportDatabaseWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.fileSelectionWizardPage.ResumeLayout(false);
			this.fileSelectionWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sourceFilePathTextBox.Properties)).EndInit();
			this.processingWizardPage.ResumeLayout(false);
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
			this.ResumeLayout(false);

		}

		#endregion

		#region Constructor

		public ImportDatabaseWizardForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Derives each page's Next button and button states from the current selections. Most page
		/// conditions are worked out each time, from the text box and list contents.
		/// </summary>
		public override void DoUpdateUI(NorvoFen.RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// Stays null on the processing page, so AllowNext there is left as process and
				// handleAfterProcessing set it.
				bool? nextable = null;
				if (wizardControl.SelectedPage == fileSelectionWizardPage)
				{
					// Next, and opening the file, require an existing file with one of the
					// accepted extensions. For example, a missing "data.xls" disables both.
					nextable = sourceFilePath != null && sourceFilePath.Exists && isValidImportExtension(sourceFilePath.Extension);
					buttonOpenFile.Enabled = (bool) nextable;
				}
				else if (wizardControl.SelectedPage == tableSelectionWizardPage)
				{
					nextable = tableListView.SelectedItems.Count > 0;
				}
				else if (wizardControl.SelectedPage == fieldAssociationsWizardPage)
				{
					nextable = associationsListView.Items.Count > 0;
					// Connect needs exactly one item selected on each side, because
					// buttonConnect_Click reads SelectedItems[0] from both lists.
					buttonConnect.Enabled = fieldsToImportListView.SelectedItems.Count == 1 && databaseStyleFieldsListView.SelectedItems.Count == 1;
					buttonRemove.Enabled = associationsListView.SelectedItems.Count > 0;
					buttonSuggestion.Enabled = fieldsToImportListView.SelectedItems.Count > 0 && databaseStyleFieldsListView.SelectedItems.Count > 0;
				}
				if (nextable != null)
				{
					wizardControl.SelectedPage.AllowNext = (bool)nextable;
				}
			}
		}

		public WebDatabase ElementToEdit { get; set; }

		#endregion

		#region Form Events

		/// <summary>
		/// Restores the window state and the last source path before the UI is refreshed for the
		/// first time.
		/// </summary>
		private void ImportDatabaseWizardForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				PersistanceHelper.RestoreState(this);
				CenterToParent();

				string sourceFilePathRestored = PersistanceHelper.RestoreValue("SourceFilePath") as string;
				if (!string.IsNullOrEmpty(sourceFilePathRestored))
				{
					sourceFilePath = new FileInfo(sourceFilePathRestored);
					// Setting the text also raises EditValueChanged, which clears the set of
					// initialized pages.
					sourceFilePathTextBox.Text = sourceFilePathRestored;
				}

				InitiallyFillLists();
				FillItemToControls();

				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Sets up the table page: it queries the file's tables only if the file changed, then
		/// points the preview at the current connection.
		/// </summary>
		private void initializeTableSelectionPage()
		{
			bool queried = initConnection();
			previewListView.ConnectionString = ConnectionString;

			if (queried)
			{
				tableRadioButton.Checked = true;
				// The handler is called directly so the table list is refilled even when the radio
				// was already checked and no CheckedChanged event fires.
				tableRadioButton_CheckedChanged(null, null);
			}
			updatePreview();
			PerformUpdateUI();
		}

		/// <summary>
		/// Rebuilds both field lists from the current preview columns and style. It drops any
		/// earlier mappings and preselects the first entry on each side, so Connect can be used at
		/// once.
		/// </summary>
		private void initializeFieldAssociationsPage()
		{
			PerformUpdateUI();

			fillSourceFields();
			associationsListView.Items.Clear();

			// select item in the lists for connecting
			if (fieldsToImportListView.Items.Count > 0)
			{
				int fromIndex = fieldsToImportListView.Items.IndexOf(fieldsToImportListView.Items[0]);
				fieldsToImportListView.SetSelected(fromIndex, true);
			}
			if (databaseStyleFieldsListView.Items.Count > 0)
			{
				int toIndex = databaseStyleFieldsListView.Items.IndexOf(databaseStyleFieldsListView.Items[0]);
				databaseStyleFieldsListView.SetSelected(toIndex, true);
			}
		}

		/// <summary>
		/// Reapplies the headline mode and the active table to the preview. It then marks the field
		/// page as not initialized, because its source columns come from the preview's column
		/// titles.
		/// </summary>
		private void updatePreview()
		{
			if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
			{
				// do not distinct headline in MS-ACCESS
				previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, true);
			}
			else
			{
				previewListView.SetHeadline(firstRowContainsHeadlineCheckBox.Checked
												? ImportDatabasePreviewControl.HeadlineTreatment.FirstRow
												: ImportDatabasePreviewControl.HeadlineTreatment.None, true);
			}

			setPreviewActiveTable();

			PerformUpdateUI();

			_everDisplayedPage.Remove(fieldAssociationsWizardPage);
		}

		#endregion

		/// <summary>
		/// Runs on the worker thread. It clears the target's items and then adds one item per
		/// source row. Each mapping copies dataRow[SourceColumnIndex] into
		/// Values[DestinationColumnName]. For example, the mapping "Title -&gt; Name" with index 2
		/// copies row column 2 into the "Name" value.
		/// </summary>
		private static void processCore(CreateInformation info)
		{
			DataTable table = info.Table;

			if (table != null)
			{
				info.ElementToEdit.Items.Clear();

				foreach (DataRow dataRow in table.Rows)
				{
					// Cancellation is checked once per row. The exception is turned into e.Cancel
					// in importBackgroundWorker_DoWork.
					if (info.Worker != null && info.Worker.CancellationPending)
					{
						throw new CancelOperationException();
					}

					var item = new WebDatabaseItem(info.ElementToEdit);
					foreach (ColumnAssociation association in info.AssociatedItems)
					{
						var ca = association;
						object sourceValue = dataRow[ca.SourceColumnIndex];
						item.Values[ca.DestinationColumnName] = sourceValue;
					}
					item.Store(new OutputInformation());
				}
			}

			// The database is stored even when there is no table, in which case its items are left
			// untouched.
			info.ElementToEdit.Store(new OutputInformation());
		}

		/// <summary>
		/// Accepts only known Access and Excel extensions, ignoring case and the leading dot. For
		/// example, ".XLSX" becomes "xlsx" and is accepted, while "." trims to empty and is
		/// rejected.
		/// </summary>
		private static bool isValidImportExtension(string extension)
		{
			if (string.IsNullOrEmpty(extension) || string.IsNullOrEmpty(extension.Trim(new[] {'.'})))
			{
				return false;
			}

			string ext = extension.ToLowerInvariant().Trim('.');
			switch (ext)
			{
				case "mdb":
				case "accdb":
				case "xlsx":
				case "xlc":
				case "xls":
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when it re-read the file's names. Two null paths count as equal, so
		/// with no file set it does nothing and returns false.
		/// </summary>
		private bool initConnection()
		{
			// initializing tables is only needed if the source file was changed
			bool queried = !string.Equals(_lastConnectionFilePath?.FullName, sourceFilePath?.FullName, StringComparison.Ordinal);
			if (queried)
			{
				setPreviewActiveTable();
				previewListView.ConnectionMode = ConnectionMode;

				// Access previews always take their headings from the schema, so the first-row
				// option is disabled.
				if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
				{
					// do not distinct headline in MS-ACCESS
					previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.Schema, false);

					previewListView.Reload();
					firstRowContainsHeadlineCheckBox.Enabled = false;
				}
				else if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel)
				{
					previewListView.SetHeadline(ImportDatabasePreviewControl.HeadlineTreatment.None, false);

					previewListView.Reload();
					// The Excel headline option is reset each time a new file is loaded.
					firstRowContainsHeadlineCheckBox.Checked = false;
					firstRowContainsHeadlineCheckBox.Enabled = true;
				}

				var querier = new AdoNetOleDBQuerier();
				string[] tableNames = querier.GetTableNames(ConnectionString);
				_tableNames.Clear();
				_viewNames.Clear();

				if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSAccess)
				{
					if (tableNames != null)
					{
						_tableNames.AddRange(tableNames);
					}
					string[] viewNames = querier.GetViewNames(ConnectionString);
					if (viewNames != null)
					{
						_viewNames.AddRange(viewNames);
					}
				}
				else if (ConnectionMode == ImportDatabasePreviewControl.ConnectionModeType.MSExcel)
				{
					if (tableNames != null)
					{
						foreach (string s in tableNames)
						{
							// The Jet Excel provider lists worksheets with a trailing "$". Names
							// without it go to the second list, which is selected by the range
							// radio button.
							if (s.EndsWith("$"))
							{
								_tableNames.Add(s);
							}
							else
							{
								_viewNames.Add(s);
							}
						}
					}
				}

				// Recorded only after a successful query, so an exception above leaves the next
				// visit free to try again.
				_lastConnectionFilePath = sourceFilePath;
			}
			return queried;
		}

		/// <summary>
		/// Replaces the table list. Selecting the first entry drives the preview through
		/// tableListView_SelectedIndexChanged.
		/// </summary>
		private void fillList(IEnumerable<string> names)
		{
			tableListView.Items.Clear();

			foreach (string s in names)
			{
				tableListView.Items.Add(new TableItem
				{
					Name = s
				});
			}

			// get first item selected for preview
			if (tableListView.Items.Count > 0)
			{
				int index = tableListView.Items.IndexOf(tableListView.Items[0]);
				tableListView.SetSelected(index, true);
			}
		}

		/// <summary>
		/// Destination entries come from the target style's field definitions. Source entries come
		/// from the preview's column titles and keep each column's index, which processCore uses to
		/// read the row.
		/// </summary>
		private void fillSourceFields()
		{
			fieldsToImportListView.Items.Clear();
			databaseStyleFieldsListView.Items.Clear();

			WebDatabaseStyle destinationStyle = ElementToEdit.DatabaseStyle;

			if (destinationStyle.FieldDefinitions != null)
			{
				foreach (NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fdef in destinationStyle.FieldDefinitions)
				{
					var item = new DestinationColumn {Name = fdef.Name};
					databaseStyleFieldsListView.Items.Add(item);
				}
			}

			IList<ImportDatabasePreviewControl.ColumnTitle> list = previewListView.ColumnTitles;
			if (list != null)
			{
				foreach (ImportDatabasePreviewControl.ColumnTitle title in list)
				{
					var item = new SourceColumn
					{
						Index = title.ColumnIndex,
						Name = title.Title
					};
					fieldsToImportListView.Items.Add(item);
				}
			}
		}

		private void setPreviewActiveTable()
		{
			// An empty name is passed when nothing is selected.
			previewListView.SetActiveTable(tableListView.SelectedItems.Count > 0 ? tableListView.SelectedItems[0].ToString() : string.Empty, true);
		}

		/// <summary>
		/// Moves one source and one destination out of their lists into a new mapping, so each
		/// column and each field can be mapped at most once.
		/// </summary>
		private void connect(SourceColumn sourceItem, DestinationColumn destinationItem)
		{
			var item = new ColumnAssociation(sourceItem, destinationItem)
			{
				SourceColumnIndex = sourceItem.Index,
				SourceColumnDisplayName = sourceItem.Name,
				DestinationColumnName = destinationItem.Name
			};

			int index = associationsListView.Items.Add(item);
			associationsListView.SetSelected(index, true);
			fieldsToImportListView.Items.Remove(sourceItem);
			databaseStyleFieldsListView.Items.Remove(destinationItem);
		}

		/// <summary>
		/// Folder where the file dialog opens, stored between sessions. It defaults to the user's
		/// Personal folder, and setting null stores an empty string.
		/// </summary>
		private static DirectoryInfo LastImportSourceFolderPath
		{
			get
			{
				string s = ConvertHelper.ToString(PersistanceHelper.RestoreValue("LastImportSourceFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
				return new DirectoryInfo(s);
			}
			set { PersistanceHelper.SaveValue("LastImportSourceFolderPath", value == null ? string.Empty : value.FullName); }
		}

		/// <summary>
		/// Derived from the text box on every read, so a path typed by hand counts the same as a
		/// browsed one. The setter also records the file's folder for the next browse.
		/// </summary>
		private FileInfo sourceFilePath
		{
			get
			{
				return string.IsNullOrEmpty(sourceFilePathTextBox.Text)
						? null
						: new FileInfo(sourceFilePathTextBox.Text);
			}
			set
			{
				if (value == null)
				{
					sourceFilePathTextBox.Text = null;
					LastImportSourceFolderPath = null;
				}
				else
				{
					sourceFilePathTextBox.Text = value.FullName;
					LastImportSourceFolderPath = value.Directory;
				}
			}
		}

		/// <summary>
		/// Built from the current file on each read, and null when the mode is Unknown.
		/// </summary>
		private SmartConnectionString ConnectionString
		{
			get
			{
				switch (ConnectionMode)
				{
					case ImportDatabasePreviewControl.ConnectionModeType.MSAccess:
						return AdoNetOleDBQuerier.GetJetFilePathConnectionString(sourceFilePath);
					case ImportDatabasePreviewControl.ConnectionModeType.MSExcel:
						// HDR=NO makes the provider return the first row as data, so the wizard's
						// own checkbox decides headline handling. IMEX=1 tells the provider to
						// read mixed-type columns as text.
						return
							new SmartConnectionString(string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}; Extended Properties=\"Excel 8.0; HDR=NO; IMEX=1;\"",
																	sourceFilePath.FullName));
				}
				return null;
			}
		}

		/// <summary>
		/// Unknown whenever there is no file, the file does not exist, or its extension is not
		/// accepted. Otherwise the extension picks Access or Excel.
		/// </summary>
		private ImportDatabasePreviewControl.ConnectionModeType ConnectionMode
		{
			get
			{
				if (sourceFilePath == null || !sourceFilePath.Exists || !isValidImportExtension(sourceFilePath.Extension))
				{
					return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
				}

				string ext = sourceFilePath.Extension.ToLowerInvariant().Trim('.');
				switch (ext)
				{
					case "mdb":
					case "accdb":
						return ImportDatabasePreviewControl.ConnectionModeType.MSAccess;
					case "xlsx":
					case "xlc":
					case "xls":
						return ImportDatabasePreviewControl.ConnectionModeType.MSExcel;
				}
				return ImportDatabasePreviewControl.ConnectionModeType.Unknown;
			}
		}

		private void ImportDatabaseWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a user-initiated close during an import asks for confirmation. Answering No
			// cancels the close.
			if (_isProcessing && e.CloseReason == CloseReason.UserClosing)
			{
				if (!checkQueryCancel())
				{
					e.Cancel = true;
					return;
				}
			}
			else
			{
				PersistanceHelper.SaveState(this);

				FileInfo file = sourceFilePath;
				if (file != null)
				{
					PersistanceHelper.SaveValue("SourceFilePath", file.FullName);
				}
			}
		}

		/// <summary>
		/// One source-to-destination mapping. It keeps the original column objects so
		/// buttonRemove_Click can put them back into their lists.
		/// </summary>
		public class ColumnAssociation : IComparable
		{
			public ColumnAssociation(SourceColumn sourceColumn, DestinationColumn destinationColumn)
			{
				SourceColumn = sourceColumn;
				DestinationColumn = destinationColumn;
			}

			public DestinationColumn DestinationColumn { get; private set; }

			public SourceColumn SourceColumn { get; private set; }

			public string SourceColumnDisplayName { get; set; }

			public int SourceColumnIndex { get; set; }

			public string DestinationColumnName { get; set; }

			public override string ToString()
			{
				return string.Format("{0} -> {1}", SourceColumnDisplayName, DestinationColumnName);
			}

			public int CompareTo(object obj)
			{
				return obj.ToString().CompareTo(ToString());
			}
		}

		public class SourceColumn : IComparable
		{
			public string Name { get; set; }

			public int Index { get; set; }

			public override string ToString()
			{
				return Name;
			}

			public int CompareTo(object obj)
			{
				return obj.ToString().CompareTo(ToString());
			}
		}

		public class DestinationColumn : IComparable
		{
			public string Name { get; set; }

			public override string ToString()
			{
				return Name;
			}

			public int CompareTo(object obj)
			{
				return obj.ToString().CompareTo(ToString());
			}
		}

		/// <summary>
		/// Locks the processing page and collects the table, the target and the mappings on the UI
		/// thread. It then starts the worker. Errors raised before the worker starts are handled
		/// here as a failed run.
		/// </summary>
		private void process()
		{
			#region Optisch UI blockieren

			processingWizardPage.AllowBack = false;
			processingWizardPage.AllowNext = false;
			processingWizardPage.AllowCancel = false;

			#endregion

			#region Ausgabe-Steuerelemente zurücksetzen

			progressControl.ClearLog();
			progressControl.ShowProgressBar();

			#endregion

			#region Information sammeln

			_isProcessing = true;
			try
			{
				// Host-level exceptions are routed into this page's log while the import runs. The
				// handler is removed again in handleAfterProcessing.
				MainHost.Current.ExceptionOccurred += current_ExceptionOccurred;

				#region Optisch UI wieder freischalten

				PerformUpdateUI();

				#endregion

				var info = new CreateInformation();
				info.Table = previewListView.GetTable();
				info.ElementToEdit = ElementToEdit;
				info.Worker = importBackgroundWorker;
				foreach (ColumnAssociation association in associationsListView.Items)
				{
					info.AssociatedItems.Add(association);
				}

				importBackgroundWorker.RunWorkerAsync(info);
			}
			catch (Exception exc)
			{
				handleAfterProcessing(exc, false);
			}

			#endregion

			PerformUpdateUI();
		}

		/// <summary>
		/// Shared end of both a failed start and worker completion. An error or a cancel re-enables
		/// Back and Cancel and logs the outcome. Success closes the form with OK.
		/// </summary>
		private void handleAfterProcessing(Exception exception, bool cancelled)
		{
			_isProcessing = false;
			MainHost.Current.ExceptionOccurred -= current_ExceptionOccurred;

			#region Ausgabe-Context zurücksetzen

			if (exception != null)
			{
				progressControl.LogError(exception);
				processingWizardPage.AllowBack = true;
				processingWizardPage.AllowCancel = true;
				progressControl.HideProgressBar();

				#endregion
			}
			else if (cancelled)
			{
				progressControl.LogWarning(Properties.Resources.SR_WebProjectCreateWizardForm_OperationCancelled);

				#region Optisch UI wieder freigeben

				processingWizardPage.AllowBack = true;
				processingWizardPage.AllowCancel = true;
				progressControl.HideProgressBar();

				#endregion
			}
			else
			{
				#region OK gedrückt

				DialogResult = DialogResult.OK;
				Close();

				#endregion
			}

			PerformUpdateUI();
		}

		/// <summary>
		/// Logs the exception on the progress page and marks it as eaten, so the host does not
		/// handle it further.
		/// </summary>
		private void current_ExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
		{
			progressControl.StatusMessage = Properties.Resources.SR_WebProjectCreateWizardForm_ExceptionOccurred;
			progressControl.LogError(args.Exception);
			args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.Eaten;
		}

		private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread, which does not share the UI thread's culture, so the
			// application culture is applied here.
			MainHost.Current.ApplyCulture();

			try
			{
				var information = (CreateInformation) e.Argument;
				processCore(information);
			}
			catch (CancelOperationException)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// A message sent with percentage 0 becomes the status line. Any other percentage appends
		/// the message to the log.
		/// </summary>
		private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string message = e.UserState as string;
			if (message != null)
			{
				if (e.ProgressPercentage == 0)
				{
					progressControl.StatusMessage = message;
				}
				else
				{
					progressControl.Log(message);
				}
			}
		}

		private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			handleAfterProcessing(e.Error, e.Cancelled);
		}

		#region Event Handlers

		private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
		}

		/// <summary>
		/// Leaving the field page opens the processing page and starts the import. Setting Handled
		/// stops the wizard's own navigation.
		/// </summary>
		private void wizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			// Beginn der Verarbeitung
			if (e.Page == fieldAssociationsWizardPage)
			{
				// Ausgabe-Ausgabesteuerelement an korrekte Stelle anzeigen
				progressControl.SetLogTextBoxInvisible();

				// Ausgabeliste anzeigen
				wizardControl.SelectedPage = processingWizardPage;

				// Und Verarbeitung starten
				e.Handled = true;
				process();
			}
		}

		private void wizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			// Back from the processing page returns explicitly to the field mapping page.
			if (e.Page == processingWizardPage)
			{
				wizardControl.SelectedPage = fieldAssociationsWizardPage;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Pages not in _everDisplayedPage are initialized on arrival and then recorded, so
		/// returning to them keeps the user's selections.
		/// </summary>
		private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			PerformUpdateUI();

			if (e.Page == fileSelectionWizardPage)
			{
				buttonBrowseForFile.Focus();
			}

			if (!_everDisplayedPage.Contains(e.Page))
			{
				if (e.Page == tableSelectionWizardPage)
				{
					initializeTableSelectionPage();
				}
				else if (e.Page == fieldAssociationsWizardPage)
				{
					initializeFieldAssociationsPage();
				}
				_everDisplayedPage.Add(e.Page);
			}
			
			PerformUpdateUI();
		}

		private void wizardControl_CancelClick(object sender, CancelEventArgs e)
		{
			// During an import, a confirmed cancel only asks the worker to stop. The form stays
			// open until completion runs handleAfterProcessing.
			if (wizardControl.SelectedPage == processingWizardPage && _isProcessing)
			{
				checkQueryCancel();
			}
			else
			{
				#region Fenster schließen

				DialogResult = DialogResult.Cancel;
				Close();

				#endregion
			}
		}

		/// <summary>
		/// Defaults to No. After Yes it requests cancellation and returns true.
		/// </summary>
		private bool checkQueryCancel()
		{
			DialogResult dr = MainHost.Current.MessageBoxShow(this,
															  Properties.Resources.SR_WebProjectCreateWizardForm_ReallyWantCancelOperation,
															  RuntimeBaseConfiguration.ApplicationTitle,
															  MessageBoxButtons.YesNo,
															  MessageBoxIcon.Question,
															  MessageBoxDefaultButton.Button2);

			if (dr == DialogResult.Yes)
			{
				checkStopBackgroundWorker();
				return true;
			}
			return false;
		}

		private void checkStopBackgroundWorker()
		{
			if (importBackgroundWorker.IsBusy)
			{
				importBackgroundWorker.CancelAsync();
			}
		}

		/// <summary>
		/// Offers a filter for all importable files followed by Excel-only and Access-only filters.
		/// After a pick, it forces the table and field pages to rebuild.
		/// </summary>
		private void buttonBrowseForFile_Click(object sender, EventArgs e)
		{
			using (var ofd = new OpenFileDialog())
			{
				string pathsFilter = string.Format("{0};{1}", "*.xls;*.xlc;*.xlsx", "*.mdb;*.accdb");
				ofd.Filter = string.Format("{0}|{1}|{2}|{3}|{4}|{5}||",
										   Properties.Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_AllImportableFiles,
										   pathsFilter,
										   Properties.Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftExcelDocuments,
										   "*.xls;*.xlc;*.xlsx",
										   Properties.Resources.SR_ImportDatabaseForm_buttonBrowseForFileClick_MicrosoftAccessDatabases,
										   "*.mdb;*.accdb");
				ofd.FilterIndex = 0;
				ofd.InitialDirectory = LastImportSourceFolderPath.FullName;
				ofd.CheckFileExists = true;
				ofd.Multiselect = false;
				if (ofd.ShowDialog(Form.ActiveForm) == DialogResult.OK)
				{
					sourceFilePath = new FileInfo(ofd.FileName);

					_everDisplayedPage.Remove(tableSelectionWizardPage);
					_everDisplayedPage.Remove(fieldAssociationsWizardPage);
					PerformUpdateUI();
				}
			}
		}

		/// <summary>
		/// Shows tables or views depending on the radio button, then refreshes the preview for the
		/// new first selection.
		/// </summary>
		private void tableRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			fillList(tableRadioButton.Checked ? _tableNames : _viewNames);
			updatePreview();
			PerformUpdateUI();
		}

		private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			tableRadioButton_CheckedChanged(null, null);
		}

		private void firstRowContainsHeadlineCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			updatePreview();
			PerformUpdateUI();
		}

		/// <summary>
		/// Starts from a fresh set of field lists and maps each source column to the first
		/// destination with the same name, ignoring case. For example, "title" is matched to
		/// "Title".
		/// </summary>
		private void buttonSuggestion_Click(object sender, EventArgs e)
		{
			associationsListView.Items.Clear();
			fillSourceFields();

			fieldsToImportListView.BeginUpdate();
			databaseStyleFieldsListView.BeginUpdate();
			associationsListView.BeginUpdate();

			try
			{
				// The loop runs backwards because connect removes the current source item, which
				// leaves the lower indices still to be visited valid.
				for (int iSource = fieldsToImportListView.Items.Count - 1; iSource >= 0; iSource--)
				{
					var itemSource = (SourceColumn) fieldsToImportListView.Items[iSource];
					for (int iDestination = 0; iDestination < databaseStyleFieldsListView.Items.Count; iDestination++)
					{
						var itemDestination = (DestinationColumn) databaseStyleFieldsListView.Items[iDestination];
						if (String.Compare(itemSource.Name, itemDestination.Name, true) == 0)
						{
							// connect items
							connect(itemSource, itemDestination);
							// Stops at the first match, since connect has just removed that
							// destination from the list being scanned.
							break;
						}
					}
				}
			}
			finally
			{
				fieldsToImportListView.EndUpdate();
				databaseStyleFieldsListView.EndUpdate();
				associationsListView.EndUpdate();
			}
			PerformUpdateUI();
		}

		private void buttonConnect_Click(object sender, EventArgs e)
		{
			var itemSource = (SourceColumn) fieldsToImportListView.SelectedItems[0];
			var itemDestination = (DestinationColumn) databaseStyleFieldsListView.SelectedItems[0];
			connect(itemSource, itemDestination);

			if (fieldsToImportListView.Items.Count > 0)
			{
				int fromIndex = fieldsToImportListView.Items.IndexOf(fieldsToImportListView.Items[0]);
				fieldsToImportListView.SetSelected(fromIndex, true);
			}
			if (databaseStyleFieldsListView.Items.Count > 0)
			{
				int toIndex = databaseStyleFieldsListView.Items.IndexOf(databaseStyleFieldsListView.Items[0]);
				databaseStyleFieldsListView.SetSelected(toIndex, true);
			}
			PerformUpdateUI();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// Puts the mapping's original column objects back into both lists, selected, so they
			// can be mapped again.
			var item = (ColumnAssociation) associationsListView.SelectedItems[0];
			int fromIndex = fieldsToImportListView.Items.Add(item.SourceColumn);
			fieldsToImportListView.SetSelected(fromIndex, true);
			int toIndex = databaseStyleFieldsListView.Items.Add(item.DestinationColumn);
			databaseStyleFieldsListView.SetSelected(toIndex, true);
			associationsListView.Items.Remove(item);
			PerformUpdateUI();
		}

		private void tableListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			updatePreview();
			PerformUpdateUI();
		}

		private void fieldsToImportListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void databaseStyleFieldsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void associationsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		/// <summary>
		/// Opens the chosen file through the host. DoUpdateUI enables this only when the path names
		/// an existing file of an accepted type.
		/// </summary>
		private void buttonOpenFile_Click(object sender, EventArgs e)
		{
			MainHost.Current.ShellExecute(sourceFilePath.FullName, new OutputInformation());
		}

		private void sourceFilePathTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Any edit to the path invalidates the table and field pages, so they are rebuilt from
			// the new file.
			_everDisplayedPage.Remove(tableSelectionWizardPage);
			_everDisplayedPage.Remove(fieldAssociationsWizardPage);
			PerformUpdateUI();
		}

		#endregion

		/// <summary>
		/// Everything processCore needs, gathered on the UI thread and passed to the worker as its
		/// argument.
		/// </summary>
		private sealed class CreateInformation
		{
			public CreateInformation()
			{
				AssociatedItems = new List<ColumnAssociation>();
			}

			public DataTable Table { get; set; }

			public WebDatabase ElementToEdit { get; set; }

			public List<ColumnAssociation> AssociatedItems { get; private set; }

			public BackgroundWorker Worker { get; set; }
		}
	}
}
