/*
 * Runs a wizard dialog in which the user picks a folder, checks files from its non-hidden,
 * non-system contents in a grid, and imports the checked files into a web asset category on a
 * background worker. Initialize supplies the destination category before the dialog is shown, and
 * Load attaches the check-mark column, restores folder history and fills the list. Typing a path
 * restarts a timer whose tick refills the list; choosing or browsing refills it at once. Next
 * switches to the progress page and calls process, which snapshots the checked files and starts
 * the worker. Completion closes with OK or Cancel, or shows the error page, and DoUpdateUI
 * recomputes every button state for the current page after nearly every event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Logging;
using ZetaLongPaths;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.LicensingV11;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.ExtendedGrid;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.Main.UI.ErrorHandling;
using SolsaRel.General;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomForms;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomDropDownButton;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomWizardHandMade;

namespace NorvoFen.Main.UI.Assets.Files
{
    /// <summary>
    /// DevExpress UI for choosing files.
    /// </summary>
    public class ImportFileSkinnedWizardForm : DevExpressXtraFormBase, ICopyFileEventsSink2
    {
        #region Designer fields.
        private System.ComponentModel.IContainer components;
        private MyWizardTopHeaderPanelControl myWizardTopHeaderPanelControl1;
        private MyWizardFooterPanelControl myWizardFooterPanelControl1;
        private MyWizardTabControl wizardControl;
        private MyWizardTabPage folderWizardPage;
        private MyWizardTabPage progressWizardPage;
        private WizardProgressUserControlEx progressControl;
        private MyWizardTabPage errorOccurredWizardPage;
        private MyMemoEdit errorTextMemoEdit;
        private MySimpleButton mySimpleButton1;
        private MyGridControl filesGridControl;
        private MyGridView filesGridView;
        private GridColumn nameGridColumn;
        private GridColumn sizeGridColumn;
        private GridColumn modifiedAtGridColumn;
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private GridColumn nonVisibleFileChangeDate;
        private MyLabelControl imageCountLabel;
        private HistoryComboBox folderComboBox;
        private MyDropDownButton dropDownButton1;
        private MyCheckEdit linkDynamicallyCheckBox;
        private MySimpleButton buttonBrowseFolder;
        private MyLabelControl labelControl1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonRefresh;
        private BarButtonItem buttonOpenInExplorer;
        private BarButtonItem buttonOpenFile;
        /// <summary>
        /// Delays the file listing while a path is being typed: each text change restarts it, and
        /// its tick refills the list once.
        /// </summary>
        private System.Windows.Forms.Timer folderTimer;
        private BarManager barManager1;
        /// <summary>
        /// Runs the import off the UI thread; its progress and completion events are handled on the
        /// UI thread and drive the progress and error pages.
        /// </summary>
        private BackgroundWorker moveBackgroundWorker;
        private PopupMenu popupMenu1;
        #endregion

        #region Member objects.
        /// <summary>
        /// Immutable snapshot of one file taken when the list is filled; the grid columns bind to
        /// these property names, so renaming a property breaks the matching column's FieldName.
        /// </summary>
        class Wrapper
        {
            public Wrapper(ZlpFileInfo fileInfo)
            {
                ZlpFileInfo = fileInfo;
                Name = fileInfo.Name;
                PrintableFileSize = StringHelper.FormatFileSize(fileInfo.Length);
                FileSize = fileInfo.Length;
                FormattedFileChangeDate = ProducerStringHelper.FormatDateAndTime(fileInfo.LastWriteTime);
                FileChangeDate = fileInfo.LastWriteTime;
                FileExists = fileInfo.Exists;
            }

            public string Name { get; private set; }

            public string PrintableFileSize { get; private set; }

            public long FileSize { get; private set; }

            public string FormattedFileChangeDate { get; private set; }

            public DateTime FileChangeDate { get; private set; }

            public ZlpFileInfo ZlpFileInfo { get; private set; }

            public bool FileExists { get; private set; }
        }

        /// <summary>
        /// Check-mark selection that decides which files are imported; it is separate from the
        /// grid's own row selection, which only drives the open-file menu item.
        /// </summary>
        private readonly GridCheckMarksSelection _selection =
            new NorvoFen.RuntimeGui.ExtendedGrid.GridCheckMarksSelection();
        /// <summary>
        /// Worker error kept for the details button on the error page; null until an import fails.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Set by Initialize and copied into each import snapshot; stays null if Initialize is not
        /// called.
        /// </summary>
        private WebAssetCategory _destinationAssetCategory;
        /// <summary>
        /// Path used by the last list fill, compared case-insensitively so an unchanged path skips
        /// re-enumerating the folder unless a fill is forced.
        /// </summary>
        private string _lastFilledFolderPath;
        /// <summary>
        /// Snapshot handed to the running worker, whose index the worker advances.
        /// </summary>
        private AsyncInformation _infos;
        #endregion

        #region Constructor
        public ImportFileSkinnedWizardForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Wires every wizard, grid, menu, timer and worker event to the handlers below; the view
        /// sorts by modification date descending, so the newest files come first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileSkinnedWizardForm));
            this.myWizardTopHeaderPanelControl1 = new MyWizardTopHeaderPanelControl();
            this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
            this.wizardControl = new MyWizardTabControl();
            this.folderWizardPage = new MyWizardTabPage();
            this.filesGridControl = new MyGridControl();
            this.filesGridView = new MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCountLabel = new MyLabelControl();
            this.folderComboBox = new HistoryComboBox();
            this.dropDownButton1 = new MyDropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenInExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.linkDynamicallyCheckBox = new MyCheckEdit();
            this.buttonBrowseFolder = new MySimpleButton();
            this.labelControl1 = new MyLabelControl();
            this.progressWizardPage = new MyWizardTabPage();
            this.progressControl = new WizardProgressUserControlEx();
            this.errorOccurredWizardPage = new MyWizardTabPage();
            this.mySimpleButton1 = new MySimpleButton();
            this.errorTextMemoEdit = new MyMemoEdit();
            this.folderTimer = new System.Windows.Forms.Timer(this.components);
            this.moveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.folderWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkDynamicallyCheckBox.Properties)).BeginInit();
            this.progressWizardPage.SuspendLayout();
            this.errorOccurredWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // myWizardTopHeaderPanelControl1
            // 
            resources.ApplyResources(this.myWizardTopHeaderPanelControl1, "myWizardTopHeaderPanelControl1");
            this.myWizardTopHeaderPanelControl1.IntelligentBackgroundImage = null;
            this.myWizardTopHeaderPanelControl1.IntelligentMargins = new System.Windows.Forms.Padding(0);
            this.myWizardTopHeaderPanelControl1.Name = "myWizardTopHeaderPanelControl1";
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
            // wizardControl
            // 
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.SelectedTabPage = this.folderWizardPage;
            this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.folderWizardPage,
            this.progressWizardPage,
            this.errorOccurredWizardPage});
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.FinishButtonClick += new System.EventHandler(this.wizardControl_FinishButtonClick);
            this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            // 
            // folderWizardPage
            // 
            this.folderWizardPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("folderWizardPage.Appearance.PageClient.BackColor")));
            this.folderWizardPage.Appearance.PageClient.Options.UseBackColor = true;
            this.folderWizardPage.Controls.Add(this.filesGridControl);
            this.folderWizardPage.Controls.Add(this.imageCountLabel);
            this.folderWizardPage.Controls.Add(this.folderComboBox);
            this.folderWizardPage.Controls.Add(this.dropDownButton1);
            this.folderWizardPage.Controls.Add(this.linkDynamicallyCheckBox);
            this.folderWizardPage.Controls.Add(this.buttonBrowseFolder);
            this.folderWizardPage.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.folderWizardPage, "folderWizardPage");
            this.folderWizardPage.Name = "folderWizardPage";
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
            this.filesGridView.OptionsSelection.MultiSelect = true;
            this.filesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.filesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.filesGridView.OptionsView.ShowGroupPanel = false;
            this.filesGridView.OptionsView.ShowHorzLines = false;
            this.filesGridView.OptionsView.ShowIndicator = false;
            this.filesGridView.OptionsView.ShowVertLines = false;
            this.filesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.filesGridView_SelectionChanged);
            this.filesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.filesGridView_FocusedRowChanged);
            this.filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.filesGridView_CustomColumnSort);
            this.filesGridView.DoubleClick += new System.EventHandler(this.filesListView_DoubleClick);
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
            // imageCountLabel
            // 
            this.imageCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageCountLabel.Appearance.Font")));
            this.imageCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.imageCountLabel, "imageCountLabel");
            this.imageCountLabel.Name = "imageCountLabel";
            // 
            // folderComboBox
            // 
            resources.ApplyResources(this.folderComboBox, "folderComboBox");
            this.folderComboBox.Name = "folderComboBox";
            this.folderComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("folderComboBox.Properties.Appearance.Font")));
            this.folderComboBox.Properties.Appearance.Options.UseFont = true;
            this.folderComboBox.Properties.AutoComplete = false;
            this.folderComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("folderComboBox.Properties.Buttons"))))});
            this.folderComboBox.Properties.DropDownRows = 20;
            this.folderComboBox.SelectedIndexChanged += new System.EventHandler(this.folderComboBox_SelectedIndexChanged);
            this.folderComboBox.EditValueChanged += new System.EventHandler(this.folderComboBox_TextUpdate);
            // 
            // dropDownButton1
            // 
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
            this.dropDownButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dropDownButton1.Appearance.Font")));
            this.dropDownButton1.Appearance.Options.UseFont = true;
            this.dropDownButton1.DropDownControl = this.popupMenu1;
            this.dropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton1.Image")));
            this.dropDownButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.ShowArrowButton = false;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpenInExplorer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpenFile)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Id = 0;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRefresh_Click);
            // 
            // buttonOpenInExplorer
            // 
            resources.ApplyResources(this.buttonOpenInExplorer, "buttonOpenInExplorer");
            this.buttonOpenInExplorer.Id = 1;
            this.buttonOpenInExplorer.Name = "buttonOpenInExplorer";
            this.buttonOpenInExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonOpenInExplorer_Click);
            // 
            // buttonOpenFile
            // 
            resources.ApplyResources(this.buttonOpenFile, "buttonOpenFile");
            this.buttonOpenFile.Id = 2;
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonOpenFile_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonRefresh,
            this.buttonOpenInExplorer,
            this.buttonOpenFile});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // linkDynamicallyCheckBox
            // 
            resources.ApplyResources(this.linkDynamicallyCheckBox, "linkDynamicallyCheckBox");
            this.linkDynamicallyCheckBox.Name = "linkDynamicallyCheckBox";
            this.linkDynamicallyCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkDynamicallyCheckBox.Properties.Appearance.Font")));
            this.linkDynamicallyCheckBox.Properties.Appearance.Options.UseFont = true;
            this.linkDynamicallyCheckBox.Properties.AutoWidth = true;
            this.linkDynamicallyCheckBox.Properties.Caption = resources.GetString("linkDynamicallyCheckBox.Properties.Caption");
            // 
            // buttonBrowseFolder
            // 
            resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
            this.buttonBrowseFolder.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseFolder.Appearance.Font")));
            this.buttonBrowseFolder.Appearance.Options.UseFont = true;
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.WantDrawFocusRectangle = true;
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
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
            // folderTimer
            // 
            this.folderTimer.Tick += new System.EventHandler(this.folderTimer_Tick);
            // 
            // moveBackgroundWorker
            // 
            this.moveBackgroundWorker.WorkerReportsProgress = true;
            this.moveBackgroundWorker.WorkerSupportsCancellation = true;
            this.moveBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.moveBackgroundWorker_DoWork);
            this.moveBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.moveBackgroundWorker_ProgressChanged);
            this.moveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.moveBackgroundWorker_RunWorkerCompleted);
            // 
            // ImportFileSkinnedWizardForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportFileSkinnedWizardForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.myWizardFooterPanelControl1);
            this.Controls.Add(this.myWizardTopHeaderPanelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportFileSkinnedWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportFileWizardFormNew_FormClosing);
            this.Load += new System.EventHandler(this.ImportFileWizardFormNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.folderWizardPage.ResumeLayout(false);
            this.folderWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkDynamicallyCheckBox.Properties)).EndInit();
            this.progressWizardPage.ResumeLayout(false);
            this.errorOccurredWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Called with the target category before the import starts; without the licensed feature
        /// the link option is hidden and forced off.
        /// </summary>
        public void Initialize(WebAssetCategory destinationAssetCategory)
        {
            _destinationAssetCategory = destinationAssetCategory;
            if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.ImportFileWizardFormNew_LinkDynamically))
            {
                linkDynamicallyCheckBox.Visible = false;
                linkDynamicallyCheckBox.Checked = false;
                // Stretches the grid into the space the hidden checkbox leaves, e.g. grid bottom
                // 300 and button bottom 330 add 30 to its height.
                filesGridControl.Height +=
                    dropDownButton1.Bottom -
                    filesGridControl.Bottom;
            }
        }
        #endregion

        #region DoUpdateUI.
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips work in the designer, during application exit, and when the update controller
            // filters this request out.
            if (DesignMode)
                return;
            if (MainHost.Current.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            wizardControl.ResetButtons();

            // Update Folder Page
            if (wizardControl.SelectedTabPage == folderWizardPage)
            {
                // Counts checked files, not highlighted rows.
                imageCountLabel.Text = String.Format(Resources.ImportFileWizardFormNew_DoUpdateUI__0__files_selected,
                    _selection == null ? 0 : _selection.SelectedCount);
                // Opening a file needs exactly one highlighted row, because the open handler reads
                // only the first selected row.
                buttonOpenFile.Enabled = (filesGridView.SelectedRowsCount == 1);
                // Refresh and open-in-explorer need an absolute path that exists as a directory.
                buttonRefresh.Enabled = buttonOpenInExplorer.Enabled =
                    PathHelper.IsAbsolutePath(trimmedFolderPath) && ZlpIOHelper.DirectoryExists(folderComboBox.Text);

                wizardControl.PreviousButton.Visible = false;
                // Starting the import needs at least one checked file; the button shows the start
                // text on this page.
                wizardControl.NextButton.Enabled =
                    _selection != null && _selection.SelectedCount > 0;
                wizardControl.NextButton.Text = Resources.Str_UIHelper_ButtonStartStopTextStart;
                return;
            }

            // Update Progress Page
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                // No navigation while the worker runs; only Cancel stays usable.
                wizardControl.PreviousButton.Visible = false;
                wizardControl.NextButton.Visible = false;
                return;
            }

            // Update Error Occurred Page
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                wizardControl.NextButton.Enabled = false;
                return;
            }

            // Any page other than the three known ones is treated as an error.
            throw new Exception();
        }
        #endregion

        #region Helpers.
        /// <summary>
        /// Rebuilds the grid from the folder when forced or when the trimmed path changed; a
        /// relative or empty path leaves the grid as it is.
        /// </summary>
        private void fillFileList(bool force)
        {
            attach();
            string trimmedFolderPath = this.trimmedFolderPath;
            if (PathHelper.IsAbsolutePath(trimmedFolderPath))
            {
                if (force || String.Compare(
                    trimmedFolderPath,
                    _lastFilledFolderPath,
                    StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // Recorded before enumerating, so a path that does not exist is also
                    // remembered and later non-forced calls for it do nothing until a refresh
                    // forces a fill.
                    _lastFilledFolderPath = trimmedFolderPath;
                    List<Wrapper> result = new List<Wrapper>();
                    if (folderComboBox.Text.Trim().Length > 0)
                    {
                        ZlpDirectoryInfo source = new ZlpDirectoryInfo(this.trimmedFolderPath);
                        // A missing folder yields an empty array, which clears the grid.
                        if (source.Exists)
                        {
                            ZlpFileInfo[] list = source.GetFiles();
                            foreach (ZlpFileInfo file in list)
                                if (isProcessableFile(file))
                                    result.Add(new Wrapper(file));
                        }
                    }
                    filesGridControl.DataSource = result.ToArray();
                    if (filesGridView.RowCount > 0)
                        folderComboBox.AddHistoryItem(trimmedFolderPath);
                    PerformUpdateUI();
                }
            }
        }

        bool _everAttachedChecks;

        /// <summary>
        /// Attaches the check-mark column once, whichever of Load or a list fill runs first, and
        /// puts it at the leftmost position.
        /// </summary>
        private void attach()
        {
            if (!_everAttachedChecks)
            {
                _everAttachedChecks = true;
                _selection.Attach(filesGridView);
                _selection.CheckMarkColumn.VisibleIndex = 0;
            }
        }

        /// <summary>
        /// Strips spaces and every trailing slash or backslash, e.g. "C:\Data \\" becomes "C:\Data
        /// " after TrimEnd and "C:\Data" after the final Trim.
        /// </summary>
        private string trimmedFolderPath =>
            folderComboBox.Text.Trim().TrimEnd('\\', '/').Trim();

        /// <summary>
        /// Excludes any file that has the System or Hidden attribute.
        /// </summary>
        private static bool isProcessableFile(ZlpFileInfo file)
        {
            return
                ((file.Attributes & FileAttributes.System) == 0) &&
                   ((file.Attributes & FileAttributes.Hidden) == 0);
        }
        #endregion

        #region Moving Logic.

        /// <summary>
        /// Runs on the UI thread: resets the log, sets the bar maximum to the number of checked
        /// files, then hands the snapshot to the worker.
        /// </summary>
        private void process()
        {
            progressControl.ClearLog();
            progressControl.ShowProgressBar();
            _infos = prepareAsyncInformation();
            progressControl.MaximumProgressValue =
                _infos.SelectedImageFiles.Length;
            moveBackgroundWorker.RunWorkerAsync(_infos);
            PerformUpdateUI();
        }

        /// <summary>
        /// Carries everything the worker needs, so the background thread reads no controls;
        /// RunningImportIndex is advanced by the worker after each file.
        /// </summary>
        private class AsyncInformation
        {
            public ICopyFileEventsSink2 FileEventSink { get; set; }
            public int RunningImportIndex { get; set; }
            public ZlpFileInfo[] SelectedImageFiles { get; set; }
            public bool LinkDynamically { get; set; }
            public WebAssetCategory DestinationAssetCategory { get; set; }
        }

        /// <summary>
        /// Collects the checked rows through the check-mark selection and reads the checkbox state
        /// while still on the UI thread.
        /// </summary>
        private AsyncInformation prepareAsyncInformation()
        {
            List<ZlpFileInfo> selectedImageFiles = new List<ZlpFileInfo>();
            for (int i = 0; i < _selection.SelectedCount; i++)
                selectedImageFiles.Add(((Wrapper)_selection.GetSelectedRow(i)).ZlpFileInfo);

            AsyncInformation info = new AsyncInformation
            {
                FileEventSink = this,
                SelectedImageFiles = selectedImageFiles.ToArray(),
                LinkDynamically = linkDynamicallyCheckBox.Checked,
                DestinationAssetCategory = _destinationAssetCategory,
            };
            return info;
        }

        private void moveBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Culture is per thread, so the worker thread applies the application culture
                // before any import runs.
                MainHost.Current.ApplyCulture();
                doImport((BackgroundWorker)sender, (AsyncInformation)e.Argument);
                // A loop that returns early on cancellation throws nothing, so cancellation is
                // reported here instead.
                if (((BackgroundWorker)sender).CancellationPending)
                    e.Cancel = true;
            }
            catch (CancelOperationException)
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Cancellation exceptions become a cancelled result; any other exception
                // propagates and arrives as the completion event's Error.
                if (ExceptionHelper.IsCancelOperationException(ex))
                    e.Cancel = true;
                else
                    throw;
            }
        }

        /// <summary>
        /// Imports a copy of the selection sorted ordinally by full path, so the order does not
        /// depend on grid order or check order.
        /// </summary>
        private static void doImport(BackgroundWorker bw, AsyncInformation info)
        {
            List<ZlpFileInfo> sortedList = new List<ZlpFileInfo>();
            foreach (ZlpFileInfo file in info.SelectedImageFiles)
                sortedList.Add(file);

            sortedList.Sort((xx, yy) => String.CompareOrdinal(xx.FullName, yy.FullName));

            foreach (ZlpFileInfo fileInfo in sortedList)
            {
                // Cancellation is checked only between files; a file already started finishes its
                // import and store.
                if (bw.CancellationPending)
                    return;
                importOneFile(bw, info, fileInfo);
                info.RunningImportIndex++;
            }
        }

        private static void importOneFile(
            BackgroundWorker bw,
            AsyncInformation info,
            ZlpFileInfo sourceFilePath)
        {
            // Percentage is taken before the file is imported, e.g. 4 files and index 1 give 25;
            // the progress handler ignores it and only uses the path.
            bw.ReportProgress(
                (int) (((double)(info.RunningImportIndex)/(info.SelectedImageFiles.Length))*100),
                sourceFilePath.FullName);
            
            // Each file gets its own asset, which is imported into the destination category and
            // then stored; an exception here ends the whole run with the remaining files not
            // imported.
            WebFileAsset asset = new WebFileAsset(MainHost.Current.WebProject);
            asset.PerformFileOperation_Import(
                sourceFilePath,
                info.DestinationAssetCategory,
                info.LinkDynamically);
            asset.Store(OutputInformation.All);
        }

        /// <summary>
        /// Advances the bar one step per reported file, matching the maximum set in process, so the
        /// bar is full once the last file begins.
        /// </summary>
        private void moveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string currentPath = e.UserState as string;
            if (currentPath != null)
            {
                progressControl.StepProgress();
            }
        }

        private void moveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancellation closes the dialog with Cancel and no error page.
            if (e.Cancelled ||
                ExceptionHelper.IsCancelOperationException(e.Error))
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            if (e.Error != null)
            {
                // A failure keeps the exception for the details button and switches to the error
                // page instead of closing.
                _exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                wizardControl.SelectedTabPage = errorOccurredWizardPage;
                PerformUpdateUI();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
            PerformUpdateUI();
        }
        #endregion

        #region ICopyFileEventsSink
        /// <summary>
        /// Returns true for every folder and file callback; only OnProgress changes the UI.
        /// </summary>
        public bool OnProgressFolder(ZlpDirectoryInfo sourceFolderPath, ZlpDirectoryInfo destinationFolderPath)
        {
            return true;
        }

        public bool OnProgressFile(ZlpFileInfo sourceFilePath, ZlpFileInfo destinationFilePath)
        {
            return true;
        }

        public void OnProgress(string sourcePath, int totalBytes)
        {
            // Shows the file name with extension of the path being imported as the status line.
            progressControl.StatusMessage = String.Format(Resources.Str_UIAssets_ImportingFile, PathHelper.GetNameWithExtension(sourcePath));
        }
        #endregion

        #region Event Handlers

        #region folderTimer_Tick
        private void folderTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires once per pause in typing; the fill is not forced, so
            // an unchanged path does nothing.
            folderTimer.Stop();
            fillFileList(false);
        }
        #endregion

        #region folderComboBox_SelectedIndexChanged
        private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
            // A history entry picked from the list is filled at once without waiting for the
            // timer.
            fillFileList(false);
        }
        #endregion

        #region OnFolderComboBoxTextUpdate.
        private void folderComboBox_TextUpdate(object sender, EventArgs e)
        {
            // Restarting the timer postpones the fill until typing pauses.
            folderTimer.Stop();
            folderTimer.Start();
            PerformUpdateUI();
        }
        #endregion

        #region buttonBrowseFolder_Click
        private void buttonBrowseFolder_Click(object sender, EventArgs e)
        {
            // Opens at the path currently typed; creating folders is not offered.
            FolderBrowserDialog dlg = new FolderBrowserDialog
            {
                SelectedPath = folderComboBox.Text,
                ShowNewFolderButton = false,
                Description = Resources.Str_UIAssets_SelectAFolderWhereYouWantToImportFilesFrom
            };
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Setting Text also restarts the timer, but the forced fill below records the path
                // first, so the later tick finds it unchanged and skips.
                folderComboBox.Text = dlg.SelectedPath;
                PerformUpdateUI();
                fillFileList(true);
            }
        }
        #endregion

        #region OnLoad
        private void ImportFileWizardFormNew_Load(object sender, EventArgs e)
        {
            attach();
            // Any change in the check marks refreshes the count label and the Next button.
            _selection.SelectionChanged += delegate
            {
                PerformUpdateUI();
            };
            // Restore Bounds/State/Etc.
            CenterToParent();
            RestoreState(folderComboBox);
            linkDynamicallyCheckBox.Visible = true;
            // Suggests file-system directories while typing; the saved history is loaded next,
            // before the first forced fill lists the folder.
            folderComboBox.MakeAutoComplete(AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);
            folderComboBox.LoadHistory();
            fillFileList(true);
            PerformUpdateUI();
        }
        #endregion

        #region OnFormClosing
        private void ImportFileWizardFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is refused while the import runs; the Cancel handler waits for the
            // worker to stop before calling Close, so by then IsBusy is false.
            if (e.CloseReason == CloseReason.UserClosing &&
                moveBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            // Stops any remaining worker, then persists the folder history and the combo's state.
            checkStopCreateBackupBackgroundWorker();
            folderComboBox.SaveHistory();
            SaveState(folderComboBox);
        }
        #endregion

        #region buttonOpenInExplorer_Click
        private void buttonOpenInExplorer_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.ShellExecute(folderComboBox.Text);
        }
        #endregion

        #region buttonOpenFile_Click
        private void buttonOpenFile_Click(object sender, ItemClickEventArgs e)
        {
            // Uses the first highlighted row; DoUpdateUI enables this item only when exactly one
            // row is highlighted.
            int rowHandle = filesGridView.GetSelectedRows()[0];
            Wrapper item = (Wrapper) filesGridView.GetRow(rowHandle);
            MainHost.Current.ShellExecute(item.ZlpFileInfo.FullName);
        }
        #endregion

        #region contextMenuStrip1_Opening
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Recomputes the enabled state of each menu item just before the menu shows.
            PerformUpdateUI();
        }
        #endregion

        #region filesListView_DoubleClick
        private void filesListView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes states first, so the enabled check reflects the row just double-clicked.
            PerformUpdateUI();
            if (buttonOpenFile.Enabled)
                buttonOpenFile.PerformClick();
        }
        #endregion

        #region buttonRefresh_Click
        private void buttonRefresh_Click(object sender, ItemClickEventArgs e)
        {
            PerformUpdateUI();
            fillFileList(true);
        }
        #endregion

        #region OnSelectedIndexChanged
        private void filesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void filesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }
        #endregion
        
        #region filesGridView_CustomColumnSort
        /// <summary>
        /// Size and date columns display formatted text, so these comparisons use the raw FileSize
        /// and FileChangeDate instead; list indexes refer to the Wrapper array set by fillFileList.
        /// </summary>
        private void filesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == sizeGridColumn)
            {
                Wrapper file1 = ((Wrapper[]) filesGridView.DataSource)[e.ListSourceRowIndex1];
                Wrapper file2 = ((Wrapper[]) filesGridView.DataSource)[e.ListSourceRowIndex2];
                e.Handled = true;
                e.Result = Comparer.Default.Compare(file1.FileSize, file2.FileSize);
                return;
            }
            if (e.Column == modifiedAtGridColumn)
            {
                Wrapper file1 = ((Wrapper[]) filesGridView.DataSource)[e.ListSourceRowIndex1];
                Wrapper file2 = ((Wrapper[]) filesGridView.DataSource)[e.ListSourceRowIndex2];
                e.Handled = true;
                e.Result = Comparer.Default.Compare(file1.FileChangeDate, file2.FileChangeDate);
                return;
            }
        }
        #endregion

        #region wizardControl events.

        #region wizardControl_CancelButtonClick
        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            // The Cancel button of the wizard is shared with the Progress...
            //
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                if (MainHost.Current.MessageBoxShow(
                    this,
                    Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    checkStopCreateBackupBackgroundWorker();
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
                return;
            }
            // On the folder and error pages Cancel closes at once.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Requests cancellation and blocks until the worker ends, pumping messages every 200 ms;
        /// IsBusy only turns false when the completion callback runs on the UI thread, so the loop
        /// would never end without DoEvents.
        /// </summary>
        private void checkStopCreateBackupBackgroundWorker()
        {
            if (moveBackgroundWorker.IsBusy)
            {
                moveBackgroundWorker.CancelAsync();
                while (moveBackgroundWorker.IsBusy)
                {
                    System.Threading.Thread.Sleep(200);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
        #endregion

        #region wizardControl_FinishButtonClick
        private void wizardControl_FinishButtonClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region wizardControl_NextButtonClick
        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            // Next only acts on the folder page; switching pages first makes DoUpdateUI hide Next
            // and Previous before the worker starts.
            if (wizardControl.SelectedTabPage == folderWizardPage)
            {
                wizardControl.SelectedTabPage = progressWizardPage;
                process();
            }
        }
        #endregion

        #region wizardControl_PreviousButtonClick
        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            // From the error page, Previous returns to the folder page with the previous folder
            // and check marks still in place.
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedTabPage = folderWizardPage;
            }
            PerformUpdateUI();
        }
        #endregion

        #region wizardControl_SelectedPageChanged
        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Both page events refresh states, so buttons match the page during and after the
            // switch.
            PerformUpdateUI();
        }
        #endregion

        #region wizardControl_SelectedPageChanging
        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            PerformUpdateUI();
        }
        #endregion
        #endregion

        #region mySimpleButton1_Click
        /// <summary>
        /// Shows the full trace of the stored worker exception in a text dialog; this button lives
        /// on the error page, which is shown only after a failure stores it.
        /// </summary>
        private void mySimpleButton1_Click(object sender, EventArgs e)
        {
            string allMessages =
                Logger.MakeTraceMessage(_exception);
            using (TextBoxForm form = new TextBoxForm(allMessages, Resources.SR_ErrorMessage))
                form.ShowDialog(this);
        }
        #endregion
        #endregion
    }
}
