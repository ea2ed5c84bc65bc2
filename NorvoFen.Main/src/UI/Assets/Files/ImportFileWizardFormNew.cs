/*
 * Lets the user pick a folder, lists the folder's files that are neither hidden nor system in a
 * checkable list, and imports the checked files into a destination asset category on a background
 * worker. Callers set the category with Initialize before the form loads. Load restores saved
 * state and fills the list, typing in the folder box refills it after a timer pause, and
 * DoUpdateUI recomputes every button state after almost each interaction. Finish switches to the
 * processing page and captures the checked files in an AsyncInformation object for the worker,
 * which imports them in path order and reports through this form as its event sink. On completion
 * the worker either closes the form with OK or re-enables Back and Cancel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Contract;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBase;

namespace NorvoFen.Main.UI.Assets.Files
{
    public class ImportFileWizardFormNew :
      DevExpressXtraFormBase,
      ICopyFileEventsSink2
    {
        /// <summary>
        /// Holds what the worker thread needs, captured on the UI thread so the worker never reads
        /// the list view or check box. RunningImportIndex starts at 0 and doImport advances it
        /// after each file.
        /// </summary>
        class AsyncInformation
        {
            public ICopyFileEventsSink2 FileEventSink { get; set; }

            public int RunningImportIndex { get; set; }

            public FileInfo[] SelectedImageFiles { get; set; }

            public bool LinkDynamically { get; set; }

            public WebAssetCategory DestinationAssetCategory { get; set; }
        }


        private WizardControl wizardControl;
        private WelcomeWizardPage folderWizardPage;
        private WizardPage processingWizardPage;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl filesListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem openFileInExternalViewerToolStripMenuItem;
        private ImageList filesImageList;
        private Timer folderTimer;
        private SimpleButton buttonBrowseFolder;
        private LabelControl labelControl1;
        private SimpleButton buttonSelectNone;
        private SimpleButton buttonSelectAll;
        private CheckEdit linkDynamicallyCheckBox;
        private DropDownButton dropDownButton1;
        private PopupMenu popupMenu1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonRefresh;
        private BarButtonItem buttonOpenInExplorer;
        private BarButtonItem buttonOpenFile;
        private HistoryComboBox folderComboBox;
        private WizardProgressUserControlEx progressControl;
        private SimpleButton buttonSelectInvert;
        private LabelControl imageCountLabel;
        private IContainer components;
        private WebAssetCategory _destinationAssetCategory;
        /// <summary>
        /// Folder last loaded into the list, compared case-insensitively by FillFileList so the
        /// same folder is not reloaded without force.
        /// </summary>
        private string _lastFilledFolderPath;
        private int _runningImportIndex;
        /// <summary>
        /// True from the start of process until handleAfterProcessing. While true, FormClosing
        /// refuses user closes.
        /// </summary>
        private bool _isProcessing;
        /// <summary>
        /// The running import's AsyncInformation, created in processCore.
        /// </summary>
        private AsyncInformation _infos;
        private BackgroundWorker moveBackgroundWorker;


        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer wiring. The popup menu's BeforePopup is handled by contextMenuStrip1_Opening,
        /// and the combo box's TextChanged by folderComboBox_TextUpdate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileWizardFormNew));
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.folderWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.buttonSelectInvert = new DevExpress.XtraEditors.SimpleButton();
            this.imageCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.folderComboBox = new NorvoFen.RuntimeGui.MiscControls.HistoryComboBox();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenInExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.linkDynamicallyCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.buttonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.buttonBrowseFolder = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.filesListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileInExternalViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filesImageList = new System.Windows.Forms.ImageList(this.components);
            this.processingWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.folderTimer = new System.Windows.Forms.Timer(this.components);
            this.moveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.folderWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkDynamicallyCheckBox.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.processingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.folderWizardPage);
            this.wizardControl.Controls.Add(this.processingWizardPage);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.folderWizardPage,
            this.processingWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            // 
            // folderWizardPage
            // 
            this.folderWizardPage.Controls.Add(this.buttonSelectInvert);
            this.folderWizardPage.Controls.Add(this.imageCountLabel);
            this.folderWizardPage.Controls.Add(this.folderComboBox);
            this.folderWizardPage.Controls.Add(this.dropDownButton1);
            this.folderWizardPage.Controls.Add(this.linkDynamicallyCheckBox);
            this.folderWizardPage.Controls.Add(this.buttonSelectNone);
            this.folderWizardPage.Controls.Add(this.buttonSelectAll);
            this.folderWizardPage.Controls.Add(this.buttonBrowseFolder);
            this.folderWizardPage.Controls.Add(this.labelControl1);
            this.folderWizardPage.Controls.Add(this.filesListView);
            this.folderWizardPage.Name = "folderWizardPage";
            resources.ApplyResources(this.folderWizardPage, "folderWizardPage");
            // 
            // buttonSelectInvert
            // 
            resources.ApplyResources(this.buttonSelectInvert, "buttonSelectInvert");
            this.buttonSelectInvert.Name = "buttonSelectInvert";
            this.buttonSelectInvert.Click += new System.EventHandler(this.buttonSelectInvert_Click);
            // 
            // imageCountLabel
            // 
            resources.ApplyResources(this.imageCountLabel, "imageCountLabel");
            this.imageCountLabel.Appearance.Options.UseTextOptions = true;
            this.imageCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.imageCountLabel.Name = "imageCountLabel";
            // 
            // folderComboBox
            // 
            resources.ApplyResources(this.folderComboBox, "folderComboBox");
            this.folderComboBox.ControlValue = "";
            this.folderComboBox.MenuManager = this.barManager1;
            this.folderComboBox.Name = "folderComboBox";
            this.folderComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("folderComboBox.Properties.Buttons"))))});
            this.folderComboBox.Properties.DropDownRows = 20;
            this.folderComboBox.SelectedIndexChanged += new System.EventHandler(this.folderComboBox_SelectedIndexChanged);
            this.folderComboBox.TextChanged += new System.EventHandler(this.folderComboBox_TextUpdate);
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
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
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
            // dropDownButton1
            // 
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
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
            // linkDynamicallyCheckBox
            // 
            resources.ApplyResources(this.linkDynamicallyCheckBox, "linkDynamicallyCheckBox");
            this.linkDynamicallyCheckBox.Name = "linkDynamicallyCheckBox";
            this.linkDynamicallyCheckBox.Properties.AutoWidth = true;
            this.linkDynamicallyCheckBox.Properties.Caption = resources.GetString("linkDynamicallyCheckBox.Properties.Caption");
            // 
            // buttonSelectNone
            // 
            resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
            this.buttonSelectNone.Name = "buttonSelectNone";
            this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonBrowseFolder
            // 
            resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // filesListView
            // 
            resources.ApplyResources(this.filesListView, "filesListView");
            this.filesListView.AutoCheckSelected = true;
            this.filesListView.CheckBoxes = true;
            this.filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.filesListView.ColumnTypes = null;
            this.filesListView.ContextMenuStrip = this.contextMenuStrip1;
            this.filesListView.FullRowSelect = true;
            this.filesListView.HideSelection = false;
            this.filesListView.Name = "filesListView";
            this.filesListView.SmallImageList = this.filesImageList;
            this.filesListView.UseCompatibleStateImageBehavior = false;
            this.filesListView.UseTriStateCheckBoxes = false;
            this.filesListView.View = System.Windows.Forms.View.Details;
            this.filesListView.SelectedIndexChanged += new System.EventHandler(this.filesListView_SelectedIndexChanged);
            this.filesListView.DoubleClick += new System.EventHandler(this.filesListView_DoubleClick);
            this.filesListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.filesListView_ItemChecked);
            this.filesListView.SizeChanged += new System.EventHandler(this.filesListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileInExternalViewerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // openFileInExternalViewerToolStripMenuItem
            // 
            resources.ApplyResources(this.openFileInExternalViewerToolStripMenuItem, "openFileInExternalViewerToolStripMenuItem");
            this.openFileInExternalViewerToolStripMenuItem.Name = "openFileInExternalViewerToolStripMenuItem";
            this.openFileInExternalViewerToolStripMenuItem.Click += new System.EventHandler(this.openFileInExternalViewerToolStripMenuItem_Click);
            // 
            // filesImageList
            // 
            this.filesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("filesImageList.ImageStream")));
            this.filesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.filesImageList.Images.SetKeyName(0, "file");
            this.filesImageList.Images.SetKeyName(1, "file_notfound");
            // 
            // processingWizardPage
            // 
            this.processingWizardPage.Controls.Add(this.progressControl);
            this.processingWizardPage.Name = "processingWizardPage";
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            // 
            // progressControl
            // 
            this.progressControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = true;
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
            this.moveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.moveBackgroundWorker_RunWorkerCompleted);
            this.moveBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.moveBackgroundWorker_ProgressChanged);
            // 
            // ImportFileWizardFormNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportFileWizardFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportFileWizardFormNew_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportFileWizardFormNew_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.folderWizardPage.ResumeLayout(false);
            this.folderWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkDynamicallyCheckBox.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        public ImportFileWizardFormNew()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Must run before the form is shown, because prepareAsyncInformation copies this category
        /// into each import.
        /// </summary>
        public void Initialize(WebAssetCategory destinationAssetCategory)
        {
            _destinationAssetCategory = destinationAssetCategory;
        }


        /// <summary>
        /// Central refresh of the enabled and visible state of every control, derived only from the
        /// current list and folder text. Returns early while the host is exiting or when
        /// UuiController says not to process this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting)
            {
                return;
            }

            if (!UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            int itemCount = filesListView.Items.Count;
            int checkedCount = filesListView.CheckedItems.Count;
            // Select All stays enabled only while some item is unchecked. With 5 items and 5
            // checked it is disabled.
            buttonSelectAll.Enabled = (itemCount > 0) && (itemCount != checkedCount);
            buttonSelectNone.Enabled = (checkedCount > 0);

            imageCountLabel.Text = string.Format(Resources.ImportFileWizardFormNew_DoUpdateUI__0__files_selected, filesListView.CheckedItems.Count);

            WizardButton finishButton = checkGetFinishButton();

            if (finishButton != null)
            {
                finishButton.Visible = true;
                finishButton.Enabled = isFinishButtonVisible();
            }

            // Next on the folder page is always disallowed, so the Finish button is the route into
            // processing.
            folderWizardPage.AllowNext = false;

            // The trimmed path must be absolute and the combo box text must name an existing
            // directory.
            buttonOpenInExplorer.Enabled = buttonRefresh.Enabled =
              PathHelper.IsAbsolutePath(this.TrimmedFolderPath) && Directory.Exists(folderComboBox.Text);

            // Exactly one selected row is required, which buttonOpenFile_Click relies on when it
            // reads SelectedItems[0].
            buttonOpenFile.Enabled = openFileInExternalViewerToolStripMenuItem.Enabled =
              filesListView.SelectedItems.Count == 1;
        }


        /// <summary>
        /// Finds the Finish button by scanning the wizard's direct child controls for a
        /// WizardButton whose text equals FinishText. Returns null when no such button is found.
        /// </summary>
        private WizardButton checkGetFinishButton()
        {
            foreach (Control control in this.wizardControl.Controls)
            {
                WizardButton button = control as WizardButton;

                if (button != null)
                {
                    if (button.Text == wizardControl.FinishText)
                    {
                        return button;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// True only on the folder page when at least one file is checked. Callers use it to enable
        /// the Finish button.
        /// </summary>
        private bool isFinishButtonVisible()
        {
          return 
              (wizardControl.SelectedPage == folderWizardPage) && 
              (filesListView.CheckedItems.Count > 0);
        }


        /// <summary>
        /// Rebuilds the list from the folder in the combo box. It does nothing for a non-absolute
        /// path, and without force it does nothing when the trimmed path equals the last loaded one
        /// ignoring case. For example, "C:\Docs\" and "c:\docs" both trim to the same path.
        /// </summary>
        private void FillFileList(bool force)
        {
            string trimmedFolderPath = this.TrimmedFolderPath;

            if (PathHelper.IsAbsolutePath(trimmedFolderPath))
            {
                if (force || (string.Compare(trimmedFolderPath, _lastFilledFolderPath, true) != 0))
                {
                    // The path is recorded before the folder is read, so a folder that does not
                    // exist is not retried on the next non-forced call.
                    _lastFilledFolderPath = trimmedFolderPath;

                    filesListView.Items.Clear();

                    if (folderComboBox.Text.Trim().Length > 0)
                    {
                        DirectoryInfo di = new DirectoryInfo(this.TrimmedFolderPath);

                        if (di.Exists)
                        {
                            // Only the folder's own files are listed, with no subfolders.
                            FileInfo[] files = di.GetFiles();

                            foreach (FileInfo file in files)
                            {
                                if (IsProcessableFile(file))
                                {
                                    // Each row shows name, formatted size and modified time. The
                                    // size and date subitem Tags hold raw values for sorting, and
                                    // the row Tag holds the FileInfo that the import and Open File
                                    // read back.
                                    ListViewItem lvi = new ListViewItem(new string[] { string.Empty, string.Empty, string.Empty });

                                    lvi.SubItems[0].Text = file.Name;
                                    lvi.SubItems[0].Tag = null;

                                    lvi.SubItems[1].Text = StringHelper.FormatFileSize(file.Length);
                                    lvi.SubItems[1].Tag = file.Length;

                                    lvi.SubItems[2].Text = ProducerStringHelper.FormatDateAndTime(file.LastWriteTime);
                                    lvi.SubItems[2].Tag = file.LastWriteTime;

                                    lvi.ImageKey = "file";

                                    lvi.Tag = file;

                                    filesListView.Items.Add(lvi);
                                }
                            }
                        }
                    }

                    // A folder goes into the history only when it produced at least one listed
                    // row.
                    if (filesListView.Items.Count > 0)
                    {
                        folderComboBox.AddHistoryItem(this.TrimmedFolderPath);
                    }

                    this.PerformUpdateUI();
                }
            }
        }


        /// <summary>
        /// Strips surrounding spaces and trailing slashes of either kind. For example, "  C:\Docs\/
        /// " becomes "C:\Docs".
        /// </summary>
        private string TrimmedFolderPath
        {
            get { return folderComboBox.Text.Trim().TrimEnd('\\', '/').Trim(); }
        }


        /// <summary>
        /// Accepts a file only when neither the Hidden nor the System attribute is set.
        /// </summary>
        private static bool IsProcessableFile(FileSystemInfo file)
        {
            if (((file.Attributes & FileAttributes.Hidden) == 0) &&
                ((file.Attributes & FileAttributes.System) == 0))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Locks Back, Next and Cancel on the processing page, then starts the import. A failure
        /// that occurs before the worker starts goes straight to handleAfterProcessing, which
        /// unlocks the page again.
        /// </summary>
        private void process()
        {
            this.processingWizardPage.AllowBack = false;
            this.processingWizardPage.AllowNext = false;
            this.processingWizardPage.AllowCancel = false;

            progressControl.ClearLog();
            progressControl.ShowProgressBar();
            _isProcessing = true;

            try
            {
                // Host-level exceptions raised during the import are routed to this form's log.
                // handleAfterProcessing removes this subscription, and removing a new delegate for
                // the same target and method works because delegates compare by target and method.
                MainHost.Current.ExceptionOccurred += new NorvoFen.RuntimeBase.App.ExceptionOccuredEventHandler(this.currentExceptionOccurred);

                PerformUpdateUI();
                processCore();
            }
            catch (Exception ex)
            {
                handleAfterProcessing(ex, false);
            }

            PerformUpdateUI();
        }


        /// <summary>
        /// Shows a host exception in the progress log and marks it Done so the host routes it no
        /// further.
        /// </summary>
        void currentExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
        {
            this.progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
            this.progressControl.LogError(args.Exception);
            args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.Done;
        }


        private void processCore()
        {
            _infos = prepareAsyncInformation();

            // The maximum is the file count, so each StepProgress call advances the bar by one
            // file.
            progressControl.MaximumProgressValue = _infos.SelectedImageFiles.Length;
            moveBackgroundWorker.RunWorkerAsync(_infos);
        }


        /// <summary>
        /// Collects the FileInfo from the Tag of every checked row.
        /// </summary>
        private AsyncInformation prepareAsyncInformation()
        {
           List<FileInfo> selectedImageFiles = new List<FileInfo>();

            foreach (ListViewItem lvi in filesListView.CheckedItems)
            {
                selectedImageFiles.Add(lvi.Tag as FileInfo);
            }

            AsyncInformation infos =
                new AsyncInformation
                {
                    FileEventSink = this,
                    SelectedImageFiles = selectedImageFiles.ToArray(),
                    LinkDynamically = linkDynamicallyCheckBox.Checked,
                    DestinationAssetCategory = _destinationAssetCategory
                };

            return infos;
        }


        #region Async Stuff


        /// <summary>
        /// Runs on the worker thread. ApplyCulture is called there before any import work. A
        /// CancelOperationException becomes a cancelled result, so RunWorkerCompleted sees
        /// Cancelled instead of an error.
        /// </summary>
        private void moveBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MainHost.Current.ApplyCulture();
                doImport((AsyncInformation)e.Argument);
            }
            catch (CancelOperationException)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Copies the selection and sorts it by full path with string.CompareTo, so files are
        /// imported in path order rather than in the order the rows were checked.
        /// </summary>
        private static void doImport(AsyncInformation info)
        {            
            List<FileInfo> fileInfos = new List<FileInfo>();
            
            foreach (FileInfo fileInfo in info.SelectedImageFiles)
            {
                fileInfos.Add(fileInfo);
            }

            fileInfos.Sort(delegate(FileInfo x, FileInfo y) { return x.FullName.CompareTo(y.FullName); });

            foreach (FileInfo fileInfo in fileInfos)
            {
                importOneFile(info, fileInfo);
                info.RunningImportIndex++;
            }
        }


        /// <summary>
        /// The percentage is computed before this file is imported and passed in the totalBytes
        /// slot of OnProgress. For example, file index 2 of 5 gives (2 / 5) * 100 = 40.
        /// </summary>
        private static void importOneFile(AsyncInformation info, FileInfo sourceFilePath)
        {
            info.FileEventSink.OnProgress(sourceFilePath.FullName, null,
                (int)(((double)info.RunningImportIndex / (double)info.SelectedImageFiles.Length) * 100.0), 0);

            WebFileAsset imageAsset = new WebFileAsset(MainHost.Current.WebProject);

            // LinkDynamically selects whether the asset links to the source file or copies it.
            imageAsset.PerformFileOperation_Import(sourceFilePath, info.DestinationAssetCategory, info.LinkDynamically);

            // The asset is flagged for PDF conversion only when the project's global attribute is
            // true and a PDF generator plug-in exists for this file's extension.
            if (ConvertHelper.ToBoolean(MainHost.Current.WebProject.AttributeManager.GetGlobalAttribute("automatically-set-pdf-checkbox-on-import")))
            {
                if (MainHost.Current.PlugInManager.IsPdfGeneratorPlugInForExtensionPresent(sourceFilePath.Extension))
                {
                    imageAsset.ConvertToPdf = true;
                }
            }

            DecideAndStore(imageAsset);
        }


        /// <summary>
        /// Steps the bar once per progress report that carries a string as its UserState, and
        /// ignores all other reports.
        /// </summary>
        private void moveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string fileName = e.UserState as string;

            if (fileName != null)
            {
                this.progressControl.StepProgress();
            }
        }


        private void moveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            handleAfterProcessing(e.Error, e.Cancelled);
        }


        /// <summary>
        /// Shared end point for worker completion and for failures caught in process. It clears
        /// _isProcessing before Close, because FormClosing would otherwise cancel this user-reason
        /// close.
        /// </summary>
        private void handleAfterProcessing(Exception exception, bool cancelled)
        {
            _isProcessing = false;

            MainHost.Current.ExceptionOccurred -= new NorvoFen.RuntimeBase.App.ExceptionOccuredEventHandler(this.currentExceptionOccurred);

            // After an error or a cancel, the form stays open on the processing page, with Back
            // and Cancel re-enabled so the user can return or leave.
            if (exception != null)
            {
                progressControl.LogError(exception);
                processingWizardPage.AllowBack = true;
                processingWizardPage.AllowCancel = true;
                progressControl.HideProgressBar();
            }
            else if (cancelled)
            {
                progressControl.LogWarning(Resources.SR_WebProjectCreateWizardForm_OperationCancelled);
                processingWizardPage.AllowBack = true;
                processingWizardPage.AllowCancel = true;
                progressControl.HideProgressBar();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            this.PerformUpdateUI();
        }


        #endregion


        /// <summary>
        /// Assets with workflow enabled are saved through StoreAndStay with an empty string and
        /// null. All other assets use Store.
        /// </summary>
        public static void DecideAndStore(WebAsset asset)
        {
            if (asset.IsWorkflowEnabled)
            {
                asset.StoreAndStay(string.Empty, null, OutputInformation.All);
            }
            else
            {
                asset.Store(OutputInformation.All);
            }
        }

        #region ICopyFileEventsSink2 Members

        /// <summary>
        /// Returns true for every folder, with no other action.
        /// </summary>
        public bool OnProgressFolder(DirectoryInfo sourceFolderPath, DirectoryInfo destinationFolderPath)
        {
            return true;
        }


        /// <summary>
        /// Returns true for every file, with no other action.
        /// </summary>
        public bool OnProgressFile(FileInfo sourceFilePath, FileInfo destinationFilePath)
        {
            return true;
        }


        #endregion


        #region ICopyFileEventsSink Members

        /// <summary>
        /// Shows the source file's name in the status line and reports the file to the worker, which
        /// steps the bar; totalBytes carries the percentage, the destination and bytesCopied are not used.
        /// </summary>
        public void OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied)
        {
            progressControl.StatusMessage =
                string.Format(Resources.Str_UIAssets_ImportingFile, PathHelper.GetNameWithExtension(sourcePath));
            moveBackgroundWorker.ReportProgress(totalBytes, sourcePath);
        }


        #endregion


        /// <summary>
        /// Stopping the timer first means one typing pause causes exactly one non-forced refill.
        /// </summary>
        private void folderTimer_Tick(object sender, EventArgs e)
        {
            folderTimer.Stop();

            FillFileList(false);
        }


        private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
            FillFileList(false);
        }


        /// <summary>
        /// Restarting the timer on each change delays the refill until typing pauses for one
        /// interval. The button states update immediately.
        /// </summary>
        private void folderComboBox_TextUpdate(object sender, EventArgs e)
        {
            folderTimer.Stop();
            folderTimer.Start();
            PerformUpdateUI();
        }


        private void buttonBrowseFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();

            // The dialog opens on the current text. A chosen folder is loaded with force, so
            // choosing the same folder again still re-reads it.
            folderBrowser.SelectedPath = folderComboBox.Text;
            folderBrowser.ShowNewFolderButton = false;
            folderBrowser.Description = Resources.Str_UIAssets_SelectAFolderWhereYouWantToImportFilesFrom;

            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                folderComboBox.Text = folderBrowser.SelectedPath;
                PerformUpdateUI();
                FillFileList(true);
            }

            folderBrowser.Dispose();
        }


        private void filesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }


        private void filesListView_SizeChanged(object sender, EventArgs e)
        {
            // Splits the list width 65/15/20 between name, size and date.
            FormHelper.ResizeListViewColumns(filesListView, new double[] { 0.65, 0.15, 0.20 });
        }


        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in filesListView.Items)
            {
                lvi.Checked = true;
            }

            PerformUpdateUI();
        }


        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in filesListView.Items)
            {
                lvi.Checked = false;
            }

            PerformUpdateUI();
        }


        private void ImportFileWizardFormNew_Load(object sender, EventArgs e)
        {
            // Restores the window without keeping its aspect ratio, suggesting 75 percent zoom,
            // then centers the form on its parent.
            RestoreInformation ri = new RestoreInformation();

            ri.RespectWindowRatio = false;
            ri.SuggestZoomPercent = 75;
            PersistanceHelper.RestoreState(this, ri);
            CenterToParent();

            RestoreState(folderComboBox);
            PersistanceHelper.RestoreState(filesListView);
            linkDynamicallyCheckBox.Visible = true;


            // These types tell the sorting list view how to compare each column's values.
            filesListView.ColumnTypes = new Type[] { typeof(string), typeof(double), typeof(DateTime) };
            DevExpressHelper.MakeAutoComplete(folderComboBox, AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);

            folderComboBox.LoadHistory();
            // Forced, because the restored history and text may already equal the last loaded
            // path.
            FillFileList(true);
            // Called directly so the column widths are set before the first resize event arrives.
            filesListView_SizeChanged(null, null);
            PerformUpdateUI();
        }


        /// <summary>
        /// While an import runs, only user-initiated closes are cancelled. Otherwise the window,
        /// history, folder text and list layout are saved on every close.
        /// </summary>
        private void ImportFileWizardFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isProcessing)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    return;
                }
            }

            PersistanceHelper.SaveState(this);
            folderComboBox.SaveHistory();
            SaveState(folderComboBox);
            PersistanceHelper.SaveState(filesListView);

        }


        private void buttonOpenInExplorer_Click(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.ShellExecute(folderComboBox.Text, OutputInformation.All);
        }


        private void buttonOpenFile_Click(object sender, ItemClickEventArgs e)
        {
            FileInfo fi = (FileInfo)filesListView.SelectedItems[0].Tag;

            MainHost.Current.ShellExecute(fi.FullName, OutputInformation.All);
        }


        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        private void openFileInExternalViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformUpdateUI();

            // Refreshing the state first keeps the menu item and double-click from opening
            // anything unless exactly one row is selected.
            if (this.buttonOpenFile.Enabled)
            {
                buttonOpenFile.PerformClick();
            }
        }


        private void filesListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();

            if (this.buttonOpenFile.Enabled)
            {
                buttonOpenFile.PerformClick();
            }
        }


        private void buttonRefresh_Click(object sender, ItemClickEventArgs e)
        {
            PerformUpdateUI();

            FillFileList(true);
        }


        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            PerformUpdateUI();
        }


        /// <summary>
        /// Leaving the folder page is handled here, so the wizard's own navigation is suppressed
        /// and the import starts on the processing page.
        /// </summary>
        private void wizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == folderWizardPage)
            {
                wizardControl.SelectedPage = processingWizardPage;
                e.Handled = true;
                process();
            }
        }


        private void filesListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            PerformUpdateUI();
        }


        private void buttonSelectInvert_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in filesListView.Items)
            {
                lvi.Checked = !lvi.Checked;
            }

            PerformUpdateUI();
        }


        /// <summary>
        /// On the folder page, Finish takes Next's position and its enabled state follows the
        /// checked count. On other pages both buttons are hidden, so the processing page offers no
        /// command.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            if (e.Page == folderWizardPage)
            {
                e.NextButton.Visible = false;
                e.FinishButton.Location = e.NextButton.Location;
                e.FinishButton.Visible = true;
                checkGetFinishButton().Enabled = isFinishButtonVisible();
            }
            else
            {
                e.NextButton.Visible = false;
                e.FinishButton.Visible = false;
            }

        }


        /// <summary>
        /// Cancelling the event keeps the wizard from closing, so the form only closes after
        /// handleAfterProcessing reports success.
        /// </summary>
        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            wizardControl.SelectedPage = processingWizardPage;
            e.Cancel = true;
            process();
        }
    }
}
