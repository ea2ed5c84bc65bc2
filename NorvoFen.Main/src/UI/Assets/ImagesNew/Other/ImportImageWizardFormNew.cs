/*
 * Runs a four-page wizard that imports image files from a chosen folder into an image album of the
 * current web project. The user picks a folder and checks images, sets the target format, the
 * maximum size and an optional naming scheme, and then chooses an existing album or names a new
 * one. DoUpdateUI is the single place that enables controls and navigation; nearly every event
 * handler calls PerformUpdateUI after changing state. Finish or Next on the album page copies
 * every setting into an AsyncInformation snapshot and hands it to a BackgroundWorker. The worker
 * imports the files one by one and reports progress back through this form's ICopyFileEventsSink
 * implementation. On success the form keeps the new asset IDs and the target category for the
 * caller, returns DialogResult.OK and closes.
 */
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Controller;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.ExtendedControls;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Other
{

using NorvoFen.RuntimeGui.Code.UIUpdating;

/// <summary>
/// Also acts as the progress sink for the import: importOneImage reports through the
/// ICopyFileEventsSink.OnProgress implementation below, which forwards each report to the worker's
/// ProgressChanged event on the UI thread.
/// </summary>
public class ImportImageWizardFormNew :
    DevExpressXtraFormBase,
    ICopyFileEventsSink2,
    ICopyFileEventsSink
{
    /// <summary>
    /// Target category passed in through Initialize. On load it preselects the matching existing
    /// album, and setDefaultAlbum forces it as the target when Finish is clicked early. After a
    /// successful import it is replaced by the category the images were actually stored in.
    /// </summary>
    private WebAssetCategory _importToCategory;
    /// <summary>
    /// True from the start of process until handleAfterProcessing; while set,
    /// ImportImageForm_FormClosing refuses closes that the user starts.
    /// </summary>
    private bool _isProcessing;

    public ImportImageWizardFormNew()
    {
        InitializeComponent();
        // Debounces typing in the folder box: each keystroke restarts folderTimer, so the file
        // list reloads only after a pause as long as the system mouse-hover delay.
        folderTimer.Interval = SystemInformation.MouseHoverTime;
    }

    /// <summary>
    /// Must be called before the form is shown, because ImportImageForm_Load reads the category to
    /// choose between the existing-album and new-album options.
    /// </summary>
    public void Initialize(WebAssetCategory category)
    {
        _importToCategory = category;
    }

    #region Disposing

    #region Instance Fields

    private System.ComponentModel.IContainer components;

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Designer generated code

    #region Instance Fields

    private DevExpress.XtraWizard.WizardControl wizardControl;
    private DevExpress.XtraWizard.WizardPage filesWizardPage;
    private DevExpress.XtraWizard.WizardPage importOptionsWizardPage;
    private HistoryComboBox folderComboBox;
    private DevExpress.XtraEditors.SimpleButton buttonBrowseFolder;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private WizardSelectImageListControl filesListView;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.DropDownButton dropDownButton1;
    private DevExpress.XtraBars.PopupMenu popupMenu1;
    private DevExpress.XtraBars.BarButtonItem refreshToolStripMenuItem;
    private DevExpress.XtraBars.BarButtonItem openFolderInWindowsExplorerToolStripMenuItem;
    private DevExpress.XtraBars.BarButtonItem buttonOpenImage;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.PanelControl advancedOptionsPanel;
    private DevExpress.XtraEditors.ComboBoxEdit resizeKindComboBox;
    private DevExpress.XtraEditors.ComboBoxEdit destinationFormatComboBox;
    private DevExpress.XtraEditors.TextEdit maximumHeightTextBox;
    private DevExpress.XtraEditors.TextEdit maximumWidthTextBox;
    private DevExpress.XtraEditors.CheckEdit maximumHeightCheckBox;
    private DevExpress.XtraEditors.CheckEdit maximumWidthCheckBox;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl labelControl11;
    private DevExpress.XtraEditors.TextEdit variableTextBox;
    private DevExpress.XtraEditors.CheckEdit autoGenerateFileNamesCheckBox;
    private DevExpress.XtraEditors.LabelControl postfixLabel;
    private DevExpress.XtraEditors.LabelControl prefixLabel;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraWizard.WizardPage albumSelectWizardPage;
    private DevExpress.XtraWizard.WizardPage processingWizardPage;
    private WizardProgressUserControlEx progressControl;
    private DevExpress.XtraEditors.ListBoxControl existingAlbumListView;
    private DevExpress.XtraEditors.CheckEdit newAlbumRadioButton;
    private DevExpress.XtraEditors.CheckEdit existingAlbumRadioButton;
    private DevExpress.XtraEditors.TextEdit newAlbumTextBox;
    private DevExpress.XtraEditors.TextEdit postfixTextBox;
    private DevExpress.XtraEditors.TextEdit prefixTextBox;
    private DevExpress.XtraEditors.LabelControl variableLabel;
    private DevExpress.XtraEditors.SimpleButton buttonSelectInvert;
    private DevExpress.XtraEditors.SimpleButton buttonSelectNone;
    private DevExpress.XtraEditors.SimpleButton buttonSelectAll;
    private DevExpress.XtraEditors.SimpleButton btnConnectionStringExpander;
    private DevExpress.XtraEditors.LabelControl imageCountLabel;
    private Timer folderTimer;
    private System.ComponentModel.BackgroundWorker moveBackgroundWorker;
    private PictureBox variableHelpButton;

    #endregion

    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportImageWizardFormNew));
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.filesWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.refreshToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.openFolderInWindowsExplorerToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenImage = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonSelectInvert = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.filesListView = new NorvoFen.Main.UI.Assets.ImagesNew.Other.WizardSelectImageListControl();
            this.folderComboBox = new NorvoFen.RuntimeGui.MiscControls.HistoryComboBox();
            this.buttonBrowseFolder = new DevExpress.XtraEditors.SimpleButton();
            this.imageCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.importOptionsWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.advancedOptionsPanel = new DevExpress.XtraEditors.PanelControl();
            this.autoGenerateFileNamesCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.prefixLabel = new DevExpress.XtraEditors.LabelControl();
            this.variableHelpButton = new System.Windows.Forms.PictureBox();
            this.postfixLabel = new DevExpress.XtraEditors.LabelControl();
            this.postfixTextBox = new DevExpress.XtraEditors.TextEdit();
            this.variableLabel = new DevExpress.XtraEditors.LabelControl();
            this.prefixTextBox = new DevExpress.XtraEditors.TextEdit();
            this.variableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.btnConnectionStringExpander = new DevExpress.XtraEditors.SimpleButton();
            this.maximumHeightTextBox = new DevExpress.XtraEditors.TextEdit();
            this.maximumWidthTextBox = new DevExpress.XtraEditors.TextEdit();
            this.maximumHeightCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.maximumWidthCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.resizeKindComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.destinationFormatComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.albumSelectWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.newAlbumTextBox = new DevExpress.XtraEditors.TextEdit();
            this.existingAlbumListView = new DevExpress.XtraEditors.ListBoxControl();
            this.newAlbumRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.existingAlbumRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.processingWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.progressControl = new NorvoFen.RuntimeGui.MiscControls.WizardProgressUserControlEx();
            this.folderTimer = new System.Windows.Forms.Timer(this.components);
            this.moveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.filesWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).BeginInit();
            this.importOptionsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advancedOptionsPanel)).BeginInit();
            this.advancedOptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationFormatComboBox.Properties)).BeginInit();
            this.albumSelectWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumRadioButton.Properties)).BeginInit();
            this.processingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.filesWizardPage);
            this.wizardControl.Controls.Add(this.importOptionsWizardPage);
            this.wizardControl.Controls.Add(this.albumSelectWizardPage);
            this.wizardControl.Controls.Add(this.processingWizardPage);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.filesWizardPage,
            this.importOptionsWizardPage,
            this.albumSelectWizardPage,
            this.processingWizardPage});
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            // 
            // filesWizardPage
            // 
            this.filesWizardPage.Controls.Add(this.dropDownButton1);
            this.filesWizardPage.Controls.Add(this.buttonSelectInvert);
            this.filesWizardPage.Controls.Add(this.buttonSelectNone);
            this.filesWizardPage.Controls.Add(this.buttonSelectAll);
            this.filesWizardPage.Controls.Add(this.panelControl1);
            this.filesWizardPage.Controls.Add(this.folderComboBox);
            this.filesWizardPage.Controls.Add(this.buttonBrowseFolder);
            this.filesWizardPage.Controls.Add(this.imageCountLabel);
            this.filesWizardPage.Controls.Add(this.labelControl1);
            this.filesWizardPage.Name = "filesWizardPage";
            resources.ApplyResources(this.filesWizardPage, "filesWizardPage");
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
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.openFolderInWindowsExplorerToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpenImage)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // refreshToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Id = 0;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // openFolderInWindowsExplorerToolStripMenuItem
            // 
            resources.ApplyResources(this.openFolderInWindowsExplorerToolStripMenuItem, "openFolderInWindowsExplorerToolStripMenuItem");
            this.openFolderInWindowsExplorerToolStripMenuItem.Id = 1;
            this.openFolderInWindowsExplorerToolStripMenuItem.Name = "openFolderInWindowsExplorerToolStripMenuItem";
            this.openFolderInWindowsExplorerToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonOpenInExplorer_Click);
            // 
            // buttonOpenImage
            // 
            resources.ApplyResources(this.buttonOpenImage, "buttonOpenImage");
            this.buttonOpenImage.Id = 2;
            this.buttonOpenImage.Name = "buttonOpenImage";
            this.buttonOpenImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openImageInExternalViewerToolStripMenuItem_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.refreshToolStripMenuItem,
            this.openFolderInWindowsExplorerToolStripMenuItem,
            this.buttonOpenImage});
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
            // buttonSelectInvert
            // 
            resources.ApplyResources(this.buttonSelectInvert, "buttonSelectInvert");
            this.buttonSelectInvert.Name = "buttonSelectInvert";
            this.buttonSelectInvert.Click += new System.EventHandler(this.buttonSelectInvert_Click);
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
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.filesListView);
            this.panelControl1.Name = "panelControl1";
            // 
            // filesListView
            // 
            resources.ApplyResources(this.filesListView, "filesListView");
            this.filesListView.MultiSelect = true;
            this.filesListView.Name = "filesListView";
            this.filesListView.SelectedImageChanged += new System.EventHandler(this.filesListView_SelectedIndexChanged);
            // 
            // folderComboBox
            // 
            resources.ApplyResources(this.folderComboBox, "folderComboBox");
            this.folderComboBox.ControlValue = "";
            this.folderComboBox.Name = "folderComboBox";
            this.folderComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("folderComboBox.Properties.Buttons"))))});
            this.folderComboBox.Properties.DropDownRows = 20;
            this.folderComboBox.SelectedIndexChanged += new System.EventHandler(this.folderComboBox_SelectedIndexChanged);
            this.folderComboBox.TextChanged += new System.EventHandler(this.folderComboBox_TextUpdate);
            // 
            // buttonBrowseFolder
            // 
            resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // imageCountLabel
            // 
            resources.ApplyResources(this.imageCountLabel, "imageCountLabel");
            this.imageCountLabel.Appearance.Options.UseTextOptions = true;
            this.imageCountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.imageCountLabel.Name = "imageCountLabel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // importOptionsWizardPage
            // 
            this.importOptionsWizardPage.Controls.Add(this.advancedOptionsPanel);
            this.importOptionsWizardPage.Controls.Add(this.btnConnectionStringExpander);
            this.importOptionsWizardPage.Controls.Add(this.maximumHeightTextBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumWidthTextBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumHeightCheckBox);
            this.importOptionsWizardPage.Controls.Add(this.maximumWidthCheckBox);
            this.importOptionsWizardPage.Controls.Add(this.resizeKindComboBox);
            this.importOptionsWizardPage.Controls.Add(this.destinationFormatComboBox);
            this.importOptionsWizardPage.Controls.Add(this.labelControl6);
            this.importOptionsWizardPage.Controls.Add(this.labelControl4);
            this.importOptionsWizardPage.Controls.Add(this.labelControl5);
            this.importOptionsWizardPage.Controls.Add(this.labelControl11);
            this.importOptionsWizardPage.Controls.Add(this.labelControl3);
            this.importOptionsWizardPage.Controls.Add(this.labelControl7);
            this.importOptionsWizardPage.Name = "importOptionsWizardPage";
            resources.ApplyResources(this.importOptionsWizardPage, "importOptionsWizardPage");
            // 
            // advancedOptionsPanel
            // 
            resources.ApplyResources(this.advancedOptionsPanel, "advancedOptionsPanel");
            this.advancedOptionsPanel.Controls.Add(this.autoGenerateFileNamesCheckBox);
            this.advancedOptionsPanel.Controls.Add(this.prefixLabel);
            this.advancedOptionsPanel.Controls.Add(this.variableHelpButton);
            this.advancedOptionsPanel.Controls.Add(this.postfixLabel);
            this.advancedOptionsPanel.Controls.Add(this.postfixTextBox);
            this.advancedOptionsPanel.Controls.Add(this.variableLabel);
            this.advancedOptionsPanel.Controls.Add(this.prefixTextBox);
            this.advancedOptionsPanel.Controls.Add(this.variableTextBox);
            this.advancedOptionsPanel.Name = "advancedOptionsPanel";
            // 
            // autoGenerateFileNamesCheckBox
            // 
            resources.ApplyResources(this.autoGenerateFileNamesCheckBox, "autoGenerateFileNamesCheckBox");
            this.autoGenerateFileNamesCheckBox.Name = "autoGenerateFileNamesCheckBox";
            this.autoGenerateFileNamesCheckBox.Properties.AutoWidth = true;
            this.autoGenerateFileNamesCheckBox.Properties.Caption = resources.GetString("autoGenerateFileNamesCheckBox.Properties.Caption");
            this.autoGenerateFileNamesCheckBox.CheckedChanged += new System.EventHandler(this.autoGenerateFileNamesCheckBox_CheckedChanged);
            // 
            // prefixLabel
            // 
            resources.ApplyResources(this.prefixLabel, "prefixLabel");
            this.prefixLabel.Name = "prefixLabel";
            // 
            // variableHelpButton
            // 
            this.variableHelpButton.BackColor = System.Drawing.Color.Transparent;
            this.variableHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.variableHelpButton, "variableHelpButton");
            this.variableHelpButton.Name = "variableHelpButton";
            this.variableHelpButton.TabStop = false;
            this.variableHelpButton.Click += new System.EventHandler(this.variableHelpButton_Click);
            // 
            // postfixLabel
            // 
            resources.ApplyResources(this.postfixLabel, "postfixLabel");
            this.postfixLabel.Name = "postfixLabel";
            // 
            // postfixTextBox
            // 
            resources.ApplyResources(this.postfixTextBox, "postfixTextBox");
            this.postfixTextBox.Name = "postfixTextBox";
            // 
            // variableLabel
            // 
            resources.ApplyResources(this.variableLabel, "variableLabel");
            this.variableLabel.Name = "variableLabel";
            // 
            // prefixTextBox
            // 
            resources.ApplyResources(this.prefixTextBox, "prefixTextBox");
            this.prefixTextBox.Name = "prefixTextBox";
            // 
            // variableTextBox
            // 
            resources.ApplyResources(this.variableTextBox, "variableTextBox");
            this.variableTextBox.Name = "variableTextBox";
            // 
            // btnConnectionStringExpander
            // 
            resources.ApplyResources(this.btnConnectionStringExpander, "btnConnectionStringExpander");
            this.btnConnectionStringExpander.Name = "btnConnectionStringExpander";
            this.btnConnectionStringExpander.Click += new System.EventHandler(this.expandCollapsebutton_Click);
            // 
            // maximumHeightTextBox
            // 
            resources.ApplyResources(this.maximumHeightTextBox, "maximumHeightTextBox");
            this.maximumHeightTextBox.Name = "maximumHeightTextBox";
            this.maximumHeightTextBox.EditValueChanged += new System.EventHandler(this.maximumHeightTextBox_TextChanged);
            // 
            // maximumWidthTextBox
            // 
            resources.ApplyResources(this.maximumWidthTextBox, "maximumWidthTextBox");
            this.maximumWidthTextBox.MenuManager = this.barManager1;
            this.maximumWidthTextBox.Name = "maximumWidthTextBox";
            this.maximumWidthTextBox.EditValueChanged += new System.EventHandler(this.maximumWidthTextBox_TextChanged);
            // 
            // maximumHeightCheckBox
            // 
            resources.ApplyResources(this.maximumHeightCheckBox, "maximumHeightCheckBox");
            this.maximumHeightCheckBox.Name = "maximumHeightCheckBox";
            this.maximumHeightCheckBox.Properties.AutoWidth = true;
            this.maximumHeightCheckBox.Properties.Caption = resources.GetString("maximumHeightCheckBox.Properties.Caption");
            this.maximumHeightCheckBox.CheckedChanged += new System.EventHandler(this.maximumHeightCheckBox_CheckedChanged);
            // 
            // maximumWidthCheckBox
            // 
            resources.ApplyResources(this.maximumWidthCheckBox, "maximumWidthCheckBox");
            this.maximumWidthCheckBox.MenuManager = this.barManager1;
            this.maximumWidthCheckBox.Name = "maximumWidthCheckBox";
            this.maximumWidthCheckBox.Properties.AutoWidth = true;
            this.maximumWidthCheckBox.Properties.Caption = resources.GetString("maximumWidthCheckBox.Properties.Caption");
            this.maximumWidthCheckBox.CheckedChanged += new System.EventHandler(this.maximumWidthCheckBox_CheckedChanged);
            // 
            // resizeKindComboBox
            // 
            resources.ApplyResources(this.resizeKindComboBox, "resizeKindComboBox");
            this.resizeKindComboBox.Name = "resizeKindComboBox";
            this.resizeKindComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resizeKindComboBox.Properties.Buttons"))))});
            this.resizeKindComboBox.Properties.DropDownRows = 20;
            this.resizeKindComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.resizeKindComboBox.SelectedIndexChanged += new System.EventHandler(this.resizeKindComboBox_SelectedIndexChanged);
            // 
            // destinationFormatComboBox
            // 
            resources.ApplyResources(this.destinationFormatComboBox, "destinationFormatComboBox");
            this.destinationFormatComboBox.MenuManager = this.barManager1;
            this.destinationFormatComboBox.Name = "destinationFormatComboBox";
            this.destinationFormatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("destinationFormatComboBox.Properties.Buttons"))))});
            this.destinationFormatComboBox.Properties.DropDownRows = 20;
            this.destinationFormatComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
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
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Click += new System.EventHandler(this.expandCollapsebutton_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // albumSelectWizardPage
            // 
            this.albumSelectWizardPage.Controls.Add(this.newAlbumTextBox);
            this.albumSelectWizardPage.Controls.Add(this.existingAlbumListView);
            this.albumSelectWizardPage.Controls.Add(this.newAlbumRadioButton);
            this.albumSelectWizardPage.Controls.Add(this.existingAlbumRadioButton);
            this.albumSelectWizardPage.Name = "albumSelectWizardPage";
            resources.ApplyResources(this.albumSelectWizardPage, "albumSelectWizardPage");
            // 
            // newAlbumTextBox
            // 
            resources.ApplyResources(this.newAlbumTextBox, "newAlbumTextBox");
            this.newAlbumTextBox.MenuManager = this.barManager1;
            this.newAlbumTextBox.Name = "newAlbumTextBox";
            this.newAlbumTextBox.EditValueChanged += new System.EventHandler(this.newAlbumTextBox_EditValueChanged);
            // 
            // existingAlbumListView
            // 
            resources.ApplyResources(this.existingAlbumListView, "existingAlbumListView");
            this.existingAlbumListView.Name = "existingAlbumListView";
            this.existingAlbumListView.SelectedIndexChanged += new System.EventHandler(this.existingAlbumListView_SelectedIndexChanged);
            // 
            // newAlbumRadioButton
            // 
            resources.ApplyResources(this.newAlbumRadioButton, "newAlbumRadioButton");
            this.newAlbumRadioButton.Name = "newAlbumRadioButton";
            this.newAlbumRadioButton.Properties.AutoWidth = true;
            this.newAlbumRadioButton.Properties.Caption = resources.GetString("newAlbumRadioButton.Properties.Caption");
            this.newAlbumRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.newAlbumRadioButton.Properties.RadioGroupIndex = 1;
            this.newAlbumRadioButton.TabStop = false;
            this.newAlbumRadioButton.CheckedChanged += new System.EventHandler(this.newAlbumRadioButton_CheckedChanged);
            // 
            // existingAlbumRadioButton
            // 
            resources.ApplyResources(this.existingAlbumRadioButton, "existingAlbumRadioButton");
            this.existingAlbumRadioButton.MenuManager = this.barManager1;
            this.existingAlbumRadioButton.Name = "existingAlbumRadioButton";
            this.existingAlbumRadioButton.Properties.AutoWidth = true;
            this.existingAlbumRadioButton.Properties.Caption = resources.GetString("existingAlbumRadioButton.Properties.Caption");
            this.existingAlbumRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.existingAlbumRadioButton.Properties.RadioGroupIndex = 1;
            this.existingAlbumRadioButton.TabStop = false;
            this.existingAlbumRadioButton.CheckedChanged += new System.EventHandler(this.existingAlbumRadioButton_CheckedChanged);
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
            // ImportImageWizardFormNew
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
            this.Name = "ImportImageWizardFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportImageForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportImageForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.filesWizardPage.ResumeLayout(false);
            this.filesWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.folderComboBox.Properties)).EndInit();
            this.importOptionsWizardPage.ResumeLayout(false);
            this.importOptionsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advancedOptionsPanel)).EndInit();
            this.advancedOptionsPanel.ResumeLayout(false);
            this.advancedOptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoGenerateFileNamesCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableHelpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postfixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumHeightCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumWidthCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resizeKindComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationFormatComboBox.Properties)).EndInit();
            this.albumSelectWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAlbumRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingAlbumRadioButton.Properties)).EndInit();
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Item positions are relied on by UpdateResizeKindComboBox and
    /// resizeKindComboBox_SelectedIndexChanged: index 0 is Custom (Point.Empty), and indices 1 to 3
    /// are the 640x480, 800x600 and 1024x768 presets. Point.X holds the width and Point.Y the
    /// height.
    /// </summary>
    protected override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        resizeKindComboBox.Properties.Items.Add(
            new Pair<string, Point>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Custom, Point.Empty));
        resizeKindComboBox.Properties.Items.Add(
            new Pair<string, Point>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Small__640x480_,
                                    new Point(640, 480)));
        resizeKindComboBox.Properties.Items.Add(
            new Pair<string, Point>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Normal__800x600_,
                                    new Point(800, 600)));
        resizeKindComboBox.Properties.Items.Add(
            new Pair<string, Point>(Resources.ImportImageWizardFormNew_InitiallyFillLists_Large__1024x768_,
                                    new Point(1024, 768)));
    }

    #region Fine-grained control for UI updates

    /// <summary>
    /// Executes UI updates (those that are frequently executed
    /// while in modal state)
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
        // Skips every refresh once the host is shutting down or when UuiController filters this
        // update out.
        if (!MainHost.Current.IsExiting &&
            UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);

            // Set by fillFileList while the list loads a folder, so that the burst of selection
            // events raised during the load does not recompute the UI once per item.
            if (_ignoreUpdateUI)
            {
                return;
            }

            int countItems = filesListView.ItemsCount;
            int countChecked = filesListView.CheckedItemsCount;
            // True as soon as at least one image is checked, not only when all are; it gates Next
            // on the files page.
            bool allChecked = (countChecked > 0);
            bool oneChecked = (countChecked == 1);
            imageCountLabel.Text = String.Format(Resources.ImportImageWizardFormNew_DoUpdateUI__0__images_selected,
                                                 countChecked);

            // Select All is available only while some items remain unchecked; for example, with 10
            // items and 10 checked it is disabled.
            buttonSelectAll.Enabled = (countItems > 0) && (countItems != countChecked);
            buttonSelectNone.Enabled = (countChecked > 0);

            // The size boxes follow their check boxes; the maximum-size handlers below depend on
            // this to tell whether a box is active.
            maximumWidthTextBox.Enabled = maximumWidthCheckBox.Checked;
            maximumHeightTextBox.Enabled = maximumHeightCheckBox.Checked;

            // existing album
            existingAlbumRadioButton.Enabled = (existingAlbumListView.Items.Count > 0);
            // The existing-album option is usable only when the project has image albums, and its
            // list is editable only while that option is selected.
            existingAlbumListView.Enabled = existingAlbumRadioButton.Checked;

            // new album
            newAlbumTextBox.Enabled = newAlbumRadioButton.Checked;

            // Chained assignment: all naming inputs and their labels share the state of the
            // auto-generate check box.
            prefixLabel.Enabled = prefixTextBox.Enabled = postfixLabel.Enabled = postfixTextBox.Enabled =
                                  variableLabel.Enabled = variableTextBox.Enabled = variableHelpButton.Enabled =
                                                                                    autoGenerateFileNamesCheckBox.
                                                                                        Checked;

            // Refresh and Explorer need an absolute path that exists. The path test uses the
            // trimmed text and the existence test uses the raw combo text.
            openFolderInWindowsExplorerToolStripMenuItem.Enabled = refreshToolStripMenuItem.Enabled =
                                                                   (PathHelper.IsAbsolutePath(TrimmedFolderPath) &&
                                                                    Directory.Exists(folderComboBox.Text));
            // Opening in an external viewer needs exactly one checked image, because the handler
            // opens SelectedImageFiles[0].
            buttonOpenImage.Enabled = oneChecked;

            // Finish is shown on every page; whether it is enabled follows the same per-page rules
            // that isFinishButtonVisible applies.
            DevExpress.XtraWizard.WizardButton btnFinish = checkGetFinishButton();
            if (btnFinish != null)
            {
                btnFinish.Visible = true;
                btnFinish.Enabled = isFinishButtonVisible();
            }

            if (wizardControl.SelectedPage == filesWizardPage)
            {
                filesWizardPage.AllowNext = allChecked;
                return;
            }

            if (wizardControl.SelectedPage == importOptionsWizardPage)
            {
                importOptionsWizardPage.Enabled = true;
                return;
            }

            if (wizardControl.SelectedPage == albumSelectWizardPage)
            {
                // The album page allows continuing only with a selected existing album, or with a
                // new album name that is not blank after trimming.
                albumSelectWizardPage.AllowNext =
                    (existingAlbumRadioButton.Checked &&
                     (existingAlbumListView.SelectedIndex >= 0)) ||
                     (newAlbumRadioButton.Checked &&
                      (newAlbumTextBox.Text.Trim().Length > 0));
            }
        }
    }

    #region Instance Fields

    #region Instance Fields

    /// <summary>
    /// Guard flag for DoUpdateUI; only fillFileList sets it, inside try/finally.
    /// </summary>
    private bool _ignoreUpdateUI;

    #endregion

    #endregion

    #endregion

    #region Properties

    /// <summary>
    /// Read by the caller after DialogResult.OK; at that point it holds the category the images
    /// went into, which may be a newly created album.
    /// </summary>
    public WebAssetCategory ImportToCategory
    {
        get { return _importToCategory; }
    }

    #region Instance Fields

    /// <summary>
    /// Filled only after a successful run, by copying from the worker's list in
    /// handleAfterProcessing; it stays empty after an error or a cancel.
    /// </summary>
    private readonly IntCollection _importedImageAssetIDs = new IntCollection();

    #endregion
    public IntCollection ImportedImageAssetIDs
    {
        get
        {
            return _importedImageAssetIDs;
        }
    }

    #endregion

    #region Information struct for async

    #region Other methods

    /// <summary>
    /// Runs on the worker thread and touches only the snapshot, never the form's controls. The
    /// progress value is a percentage of files started: with 8 files and RunningImportIndex 2, it
    /// is 2/8.0*100 = 25. OrderPosition continues after the album's highest position, so with a
    /// highest position of 5 the first file gets 6 and the second 7.
    /// </summary>
    private static void importOneImage(AsyncInformation info, FileInfo sourceFilePath)
    {
        info.FileEventSink.OnProgress(sourceFilePath.FullName, null,
                                      (int) (info.RunningImportIndex/(info.SelectedImageFiles.Length*1.0)*100), 0);

        WebImageAsset imageAsset = new WebImageAsset(MainHost.Current.WebProject)
                                   {
                                       CategoryID = info.ImportToCategory.ID,
                                       OrderPosition = (info.RunningImportIndex + info.HighestOrderPosition + 1)
                                   };

        WebImageImportFormat format = new WebImageImportFormat
                                      {
                                          DstType = info.ImportDestinationFormat,
                                          SetMaxWidth = info.WantSetMaxWidth,
                                          SetMaxHeight = info.WantSetMaxHeight,
                                          MaxWidth = info.MaxWidth,
                                          MaxHeight = info.MaxHeight
                                      };
        // The asset is imported first. Its Name and ObjectID are derived from VisualOutputFileName
        // afterwards because that name is only known once the import has produced the output file.
        imageAsset.PerformFileOperation_Import(sourceFilePath, makeValidFileName(info, imageAsset, sourceFilePath.Name),
                                               format);
        imageAsset.Name = imageAsset.VisualOutputFileName;
        imageAsset.ObjectID = ProducerStringHelper.MakeValidObjectID(imageAsset.VisualOutputFileName);

        // The asset's ID is read after this call, so the asset is recorded only once
        // DecideAndStore has completed without throwing.
        ImportFileWizardFormNew.DecideAndStore(imageAsset);

        info.ImportedImageAssetIDs.Add(imageAsset.ID);
    }


    /// <summary>
    /// With auto-naming on, the controller builds the name from the running index together with the
    /// prefix, variable and postfix texts; otherwise the source file name is used unchanged.
    /// </summary>
    private static string makeValidFileName(AsyncInformation info, WebImageAsset imageAsset,
                                            string fileName)
    {
        if (info.AutoGenerateFileNames)
        {
            WebImageAssetController controller = new WebImageAssetController(imageAsset);
            return controller.AutoGenerateImageFileName(info.RunningImportIndex, fileName, info.PrefixText,
                                                        info.VariableText, info.PostfixText);
        }
        return fileName;
    }

    #region Nested type: AlbumNameWrapper

    /// <summary>
    /// List entry for existingAlbumListView; ToString supplies the text the list displays, and
    /// AssetCategory is read back when the snapshot is built.
    /// </summary>
    private class AlbumNameWrapper
    {
        private readonly WebAssetCategory _assetCategory;

        public AlbumNameWrapper(WebAssetCategory assetCategory)
        {
            _assetCategory = assetCategory;
        }

        public WebAssetCategory AssetCategory
        {
            get
            {
                return _assetCategory;
            }
        }

        public override string ToString()
        {
            return _assetCategory.UINameIntelligent;
        }
    }

    #endregion

    #region Nested type: AsyncInformation

    /// <summary>
    /// Snapshot of all wizard choices, taken on the UI thread, so that doImport never reads
    /// controls from the worker thread. doImport fills in ImportToCategory, HighestOrderPosition
    /// and RunningImportIndex while it runs.
    /// </summary>
    private class AsyncInformation
    {
        public AsyncInformation()
        {
            ImportedImageAssetIDs = new System.Collections.Generic.List<int>();
        }

        public ICopyFileEventsSink2 FileEventSink { get; set; }
        public ImageImportDestinationFormat ImportDestinationFormat { get; set; }
        public FileInfo[] SelectedImageFiles { get; set; }
        public string NewAlbumName { get; set; }
        public WebAssetCategory ImportToCategory { get; set; }
        public string ExistingAlbumName { get; set; }
        public int HighestOrderPosition { get; set; }
        public int RunningImportIndex { get; set; }
        public bool AutoGenerateFileNames { get; set; }
        public string PrefixText { get; set; }
        public string VariableText { get; set; }
        public string PostfixText { get; set; }
        public bool WantSetMaxWidth { get; set; }
        public bool WantSetMaxHeight { get; set; }
        public int MaxWidth { get; set; }
        public int MaxHeight { get; set; }

        #region Properties

        /// <summary>
        /// Appended by importOneImage on the worker; read on the UI thread only after the worker
        /// completes.
        /// </summary>
        public System.Collections.Generic.List<int> ImportedImageAssetIDs
        {
            get;
            private set;
        }

        #endregion
    }

    #endregion

    #region Instance Fields

    #region Instance Fields

    /// <summary>
    /// Kept so that handleAfterProcessing can read the results and the final category once the
    /// worker finishes.
    /// </summary>
    private AsyncInformation _infos;

    #endregion

    #endregion

    #endregion

    #endregion

    #region ICopyFileEventsSink2 Members

    /// <summary>
    /// Both notifications return true unconditionally; only OnProgress below forwards anything to
    /// the UI.
    /// </summary>
    bool ICopyFileEventsSink2.OnProgressFolder(DirectoryInfo sourceFolderPath, DirectoryInfo destinationFolderPath)
    {
        return true;
    }

    bool ICopyFileEventsSink2.OnProgressFile(FileInfo sourceFilePath, FileInfo destinationFilePath)
    {
        return true;
    }

    /// <summary>
    /// The totalBytes argument carries importOneImage's percentage. ReportProgress raises
    /// ProgressChanged on the UI thread with the status string as user state.
    /// </summary>
    void ICopyFileEventsSink.OnProgress(string sourcePath, string destinationPath, int totalBytes, int bytesCopied)
    {
        string s =
            string.Format(Resources.Str_UIAssets_ImportingImage,
                          PathHelper.GetNameWithExtension(sourcePath));
        moveBackgroundWorker.ReportProgress(totalBytes, s);
    }

    #endregion

    #region Event handling

    /// <summary>
    /// Subscribed only for the duration of a run. It shows the error in the progress log and marks
    /// the exception as handled and aborted.
    /// </summary>
    private void currentExceptionOccurred(
        object sender, NorvoFen.RuntimeBase.App.ExceptionOccurredEventArgs args)
    {
        progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
        progressControl.LogError(args.Exception);
        args.RoutingResult = NorvoFen.RuntimeBase.App.ExceptionOccurredEventArgs.HandlerRoutingResult.HandledAndAbort;
    }

    private void ImportImageForm_Load(object sender, EventArgs e)
    {
        // Restores the saved window placement; when nothing was saved, the form is suggested at 75
        // percent zoom without keeping a fixed aspect ratio.
        RestoreInformation ri = new RestoreInformation
                                {
                                    RespectWindowRatio = false,
                                    SuggestZoomPercent = 75,
                                };
        PersistanceHelper.RestoreState(this, ri);
        CenterToParent();
        // The combo lists are filled before the RestoreState calls below so that restored
        // selections have items to match.
        InitiallyFillLists();

        #region AutoCompletion

        folderComboBox.MakeAutoComplete(AutoCompleteMode.Suggest, AutoCompleteSource.FileSystemDirectories);

        #endregion

        FillDestinationFormatsComboBox();

        #region Initialize defaults for dimensions

        // Defaults of 800x600 as JPEG are written first; the RestoreState calls that follow come
        // afterwards and can overwrite them.
        maximumWidthTextBox.Text = 800.ToString();
        maximumHeightTextBox.Text = 600.ToString();
        SelectDestinationFormatComboBoxCombo(ImageImportDestinationFormat.Jpeg);

        #endregion

        #region Restore settings

        RestoreState(folderComboBox);
        RestoreState(maximumWidthCheckBox);
        RestoreState(maximumWidthTextBox);
        RestoreState(maximumHeightCheckBox);
        RestoreState(maximumHeightTextBox);
        RestoreState(destinationFormatComboBox);

        // The advanced panel's expanded state is persisted separately by
        // expandCollapsebutton_Click and is read back here; the current visibility is the
        // fallback.
        advancedOptionsPanel.Visible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue(
                                                                   "advancedOptionsPanel.Visible",
                                                                   advancedOptionsPanel.Visible));
        updateExpandState();

        existingAlbumListView.Items.Clear();

        var albumsList = MainHost.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.Image);
        if (albumsList != null)
        {
            foreach (WebAssetCategory assetCategory in albumsList)
            {
                existingAlbumListView.Items.Add(new AlbumNameWrapper(assetCategory));
            }
        }

        // Checking existingAlbumRadioButton fires its handler, which selects the first album. The
        // loop then replaces that selection with the album whose name matches the category,
        // ignoring case; if no name matches, the first album stays selected.
        string s = EmptyHelper.IsNullOrEmpty(_importToCategory)
                       ? string.Empty
                       : _importToCategory.Name;
        if (string.IsNullOrEmpty(s))
        {
            newAlbumRadioButton.Checked = true;
        }
        else
        {
            existingAlbumRadioButton.Checked = true;
            foreach (AlbumNameWrapper item in existingAlbumListView.Items)
            {
                if (string.Compare(item.AssetCategory.Name, s, true) == 0)
                {
                    existingAlbumListView.SelectedItem = item;
                    break;
                }
            }
        }

        RestoreState(autoGenerateFileNamesCheckBox);
        RestoreState(postfixTextBox);
        RestoreState(prefixTextBox);
        RestoreState(variableTextBox);

        folderComboBox.LoadHistory();
        // Forced, so the list loads even when the restored folder path is unchanged.
        fillFileList(true);

        #endregion

        // Brings the preset combo in line with the restored sizes and check boxes.
        UpdateResizeKindComboBox();

        PerformUpdateUI();
    }

    private void ImportImageForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only user-initiated closes are refused during a run. The Close call in
        // handleAfterProcessing happens after _isProcessing is cleared, and other close reasons
        // still go through.
        if (_isProcessing)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }
        }

        // Save form state
        PersistanceHelper.SaveState(this);

        #region Save settings

        folderComboBox.SaveHistory();
        SaveState(folderComboBox);

        SaveState(maximumWidthCheckBox);
        SaveState(maximumWidthTextBox);
        SaveState(maximumHeightCheckBox);
        SaveState(maximumHeightTextBox);
        SaveState(destinationFormatComboBox);

        SaveState(autoGenerateFileNamesCheckBox);
        SaveState(postfixTextBox);
        SaveState(prefixTextBox);
        SaveState(variableTextBox);

        #endregion
    }

    #region Timer

    /// <summary>
    /// Typing only restarts the debounce timer and refreshes button states; the actual reload
    /// happens in folderTimer_Tick.
    /// </summary>
    private void folderComboBox_TextUpdate(object sender, EventArgs e)
    {
        folderTimer.Stop();
        folderTimer.Start();
        PerformUpdateUI();
    }

    /// <summary>
    /// A pick from the history list reloads at once, but without forcing, so choosing the folder
    /// already shown does nothing.
    /// </summary>
    private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
        fillFileList(false);
    }

    /// <summary>
    /// Stopped first so that the timer fires once per pause in typing.
    /// </summary>
    private void folderTimer_Tick(object sender, EventArgs e)
    {
        folderTimer.Stop();
        fillFileList(false);
    }

    #endregion

    #region File buttons

    private void filesListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    private void buttonSelectAll_Click(object sender, EventArgs e)
    {
        filesListView.SelectAll();
        PerformUpdateUI();
    }

    private void buttonSelectNone_Click(object sender, EventArgs e)
    {
        filesListView.SelectNone();
        PerformUpdateUI();
    }

    #endregion

    #region Maximum dimensions

    private void maximumWidthCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // PerformUpdateUI runs first so that the text box's Enabled state already matches the
        // check box before it is tested.
        PerformUpdateUI();
        if (maximumWidthTextBox.Enabled)
        {
            int val = ConvertHelper.ToInt32(maximumWidthTextBox.Text.Trim());
            // Only values from 11 to 9999 are kept; anything else is reset to 800 when the limit
            // is switched on. For example, 5 becomes 800, while 1200 stays.
            if ((val <= 10) || (val >= 10000)) maximumWidthTextBox.Text = 800.ToString();
        }
        UpdateResizeKindComboBox();
    }

    private void maximumHeightCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
        if (maximumHeightTextBox.Enabled)
        {
            int val = ConvertHelper.ToInt32(maximumHeightTextBox.Text.Trim());
            // Same range rule as the width, with 600 as the replacement height.
            if ((val <= 10) || (val >= 10000)) maximumHeightTextBox.Text = 600.ToString();
        }
        UpdateResizeKindComboBox();
    }

    #endregion

    #region Album selection

    private void existingAlbumRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
        // Fires both on checking and on unchecking. When albums exist and none is selected, it
        // selects the first one so that the album page can continue straight away.
        if ((existingAlbumListView.Items.Count > 0) &&
            (existingAlbumListView.SelectedItems.Count <= 0))
        {
            existingAlbumListView.SelectedIndex = 0;
        }
    }

    private void newAlbumRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    private void existingAlbumListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    #endregion

    private void autoGenerateFileNamesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    private void variableHelpButton_Click(object sender, EventArgs e)
    {
        MainHost.Current.MessageBoxShow(
            this,
            NorvoFen.Main.Properties.Resources.Str_UIAssets_ImportImageVariableHelp,
            RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle,
            MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void buttonBrowseFolder_Click(object sender, EventArgs e)
    {
        // Starts at the folder currently typed and offers no new-folder button; on OK the list is
        // force-reloaded.
        FolderBrowserDialog fbd = new FolderBrowserDialog
                                  {
                                      SelectedPath = folderComboBox.Text,
                                      ShowNewFolderButton = false,
                                      Description = NorvoFen.Main.Properties.Resources.Str_UIAssets_PSelectAFolder
                                  };

        if (fbd.ShowDialog(this) == DialogResult.OK)
        {
            folderComboBox.Text = fbd.SelectedPath;
            PerformUpdateUI();
            fillFileList(true);
        }
    }

    private void buttonOpenInExplorer_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        MainHost.Current.ShellExecute(folderComboBox.Text, OutputInformation.All);
    }

    private void openImageInExternalViewerToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Safe to index only because DoUpdateUI enables this item when exactly one image is
        // checked and popupMenu1_BeforePopup refreshes that state before the menu opens.
        FileInfo fi = filesListView.SelectedImageFiles[0];
        MainHost.Current.ShellExecute(fi.FullName, OutputInformation.All);
    }

    private void refreshToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        using (new WaitCursor(this))
        {
            fillFileList(true);
        }
    }

    private void resizeKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The flag stops the feedback loop: writing the size boxes fires their change handlers,
        // which would otherwise call UpdateResizeKindComboBox and move the selection again.
        if (!_ignoreSizeControlChanges)
        {
            _ignoreSizeControlChanges = true;
            try
            {
                // No selection turns both limits off. Custom (index 0) turns both on but keeps the
                // typed values. A preset writes its size: for example, Normal writes 800 and 600.
                if (resizeKindComboBox.SelectedIndex < 0)
                {
                    maximumWidthCheckBox.Checked = false;
                    maximumHeightCheckBox.Checked = false;
                }
                else if (resizeKindComboBox.SelectedIndex == 0)
                {
                    maximumWidthCheckBox.Checked = true;
                    maximumHeightCheckBox.Checked = true;
                }
                else
                {
                    var size = (Pair<string, Point>) resizeKindComboBox.SelectedItem;

                    maximumWidthCheckBox.Checked = true;
                    maximumWidthTextBox.Text = size.Second.X.ToString();
                    maximumHeightCheckBox.Checked = true;
                    maximumHeightTextBox.Text = size.Second.Y.ToString();
                }
            }
            finally
            {
                _ignoreSizeControlChanges = false;
            }
        }

        PerformUpdateUI();
    }

    /// <summary>
    /// Edits to a size box re-pick the matching preset, unless the change came from the preset
    /// combo itself.
    /// </summary>
    private void maximumWidthTextBox_TextChanged(object sender, EventArgs e)
    {
        if (!_ignoreSizeControlChanges)
        {
            UpdateResizeKindComboBox();
        }
    }

    private void maximumHeightTextBox_TextChanged(object sender, EventArgs e)
    {
        if (!_ignoreSizeControlChanges)
        {
            UpdateResizeKindComboBox();
        }
    }

    #region Various helper methods

    /// <summary>
    /// Initialize destination formats combo box by filling it
    /// </summary>
    private void FillDestinationFormatsComboBox()
    {
        destinationFormatComboBox.Properties.Items.Clear();
        foreach (ImageImportDestinationFormat iidf in Enum.GetValues(typeof (ImageImportDestinationFormat)))
        {
            // Offers every destination format except Unknown.
            if (iidf != ImageImportDestinationFormat.Unknown)
            {
                destinationFormatComboBox.Properties.Items.Add(
                    new DescriptionEnabledEnumInComboBox(iidf));
            }
        }
    }

    private void SelectDestinationFormatComboBoxCombo(ImageImportDestinationFormat destinationFormat)
    {
        foreach (DescriptionEnabledEnumInComboBox item in destinationFormatComboBox.Properties.Items)
        {
            if ((ImageImportDestinationFormat) (object) item.Value == destinationFormat)
            {
                destinationFormatComboBox.SelectedItem = item;
                return;
            }
        }
        // With no matching entry the selection is cleared rather than left on an older choice.
        destinationFormatComboBox.SelectedIndex = -1;
    }

    private void fillFileList(bool force)
    {
        // Only absolute paths are loaded. Without force, a folder equal to the last one loaded,
        // ignoring case, is skipped, so the timer and the history combo do not reload the same
        // folder twice.
        string folderPath = TrimmedFolderPath;
        if (PathHelper.IsAbsolutePath(folderPath))
        {
            if (force ||
                (string.Compare(folderPath, _lastFilledFolderPath, true) != 0))
            {
                _lastFilledFolderPath = folderPath;
                try
                {
                    _ignoreUpdateUI = true;
                    filesListView.NotifyFolder(TrimmedFolderPath, force);
                }
                finally
                {
                    _ignoreUpdateUI = false;
                }

                // A folder goes into the history only when it produced at least one image.
                if (filesListView.ItemsCount > 0)
                    folderComboBox.AddHistoryItem(TrimmedFolderPath);

                PerformUpdateUI();
            }
        }
    }


    private string TrimmedFolderPath
    {
        // Strips outer spaces and every trailing slash or backslash: " C:\Pics\\ " becomes
        // "C:\Pics". This keeps the comparison in fillFileList and the album-name default stable.
        get { return folderComboBox.Text.Trim().TrimEnd('\\', '/').Trim(); }
    }

    /// <summary>
    /// Set while code rather than the user changes the preset combo or the size boxes, so that
    /// their handlers do not react to each other.
    /// </summary>
    private bool _ignoreSizeControlChanges;

    /// <summary>
    /// Adjust the Width/Height selection to reflect actual settings
    /// </summary>
    private void UpdateResizeKindComboBox()
    {
        // Maps the current limits to a preset index. Both limits at 1024 and 768 give index 3, at
        // 800 and 600 index 2, at 640 and 480 index 1, and any other pair gives Custom. A single
        // active limit also gives Custom, and none gives no selection. The flag stops
        // resizeKindComboBox_SelectedIndexChanged from rewriting the boxes in return.
        _ignoreSizeControlChanges = true;

        try
        {
            if (maximumWidthCheckBox.Checked && maximumHeightCheckBox.Checked)
            {
                int width = ConvertHelper.ToInt32(maximumWidthTextBox.Text.Trim());
                int height = ConvertHelper.ToInt32(maximumHeightTextBox.Text.Trim());
                if ((width == 640) && (height == 480))
                {
                    resizeKindComboBox.SelectedIndex = 1;
                }
                else if ((width == 800) && (height == 600))
                {
                    resizeKindComboBox.SelectedIndex = 2;
                }
                else if ((width == 1024) && (height == 768))
                {
                    resizeKindComboBox.SelectedIndex = 3;
                }
                else
                {
                    resizeKindComboBox.SelectedIndex = 0;
                }
            }
            else if (maximumWidthCheckBox.Checked || maximumHeightCheckBox.Checked)
            {
                resizeKindComboBox.SelectedIndex = 0;
            }
            else
            {
                resizeKindComboBox.SelectedIndex = -1;
            }
        }
        finally
        {
            _ignoreSizeControlChanges = false;
        }
    }

    #endregion

    #region Settings

    #region Methods

    /// <summary>
    /// Last folder loaded by fillFileList; used to skip reloads of the same path.
    /// </summary>
    private string _lastFilledFolderPath;

    #endregion

    private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
    {
        PerformUpdateUI();
        // Entering the album page with an empty name box suggests the folder's last segment:
        // "C:\Photos\Trip\" gives "Trip".
        if (e.Page == albumSelectWizardPage)
        {
            if (newAlbumTextBox.Text.Trim().Length <= 0)
            {
                newAlbumTextBox.Text = Path.GetFileName(folderComboBox.Text.TrimEnd('\\', '/'));
            }
        }
    }

    private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Recomputes the menu items' enabled state just before the menu opens.
        PerformUpdateUI();
    }

    #endregion

    private void expandCollapsebutton_Click(object sender, EventArgs e)
    {
        // Toggles the advanced naming panel and saves the new state at once; updateExpandState
        // then shows "-" when expanded and "+" when collapsed.
        advancedOptionsPanel.Visible = !advancedOptionsPanel.Visible;
        PersistanceHelper.SaveValue("advancedOptionsPanel.Visible", advancedOptionsPanel.Visible);
        updateExpandState();
    }

    private void updateExpandState()
    {
        btnConnectionStringExpander.Text = advancedOptionsPanel.Visible ? "-" : "+";
    }


    #region Event handling

    private DevExpress.XtraWizard.WizardButton checkGetFinishButton()
    {
        // The wizard exposes its command buttons only as child controls, so the Finish button is
        // found by matching its text against FinishText; null when none matches.
        foreach (Control c in wizardControl.Controls)
        {
            var btn = c as DevExpress.XtraWizard.WizardButton;
            if (btn != null)
            {
                if (btn.Text == wizardControl.FinishText)
                {
                    return btn;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Despite its name, this decides whether Finish is enabled: on the files page it needs a
    /// checked image, on the options page it is always allowed, and on the album page it follows
    /// the album rule. Every other page, including processing, returns false.
    /// </summary>
    private bool isFinishButtonVisible()
    {
        if (wizardControl.SelectedPage == filesWizardPage)
        {
            return filesListView.CheckedItemsCount > 0;
        }

        if (wizardControl.SelectedPage == importOptionsWizardPage)
        {
            return true;
        }

        if (wizardControl.SelectedPage == albumSelectWizardPage)
        {
            return (existingAlbumRadioButton.Checked &&
                    (existingAlbumListView.SelectedIndex >= 0)) ||
                   (newAlbumRadioButton.Checked &&
                    (newAlbumTextBox.Text.Trim().Length > 0));
        }

        return false;
    }

    #endregion

    private void wizardControl_CustomizeCommandButtons(
        object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
    {
        // On the album page Finish takes Next's place and Next is hidden; on the processing page
        // both are hidden, so the only way forward is the worker finishing.
        if (e.Page == albumSelectWizardPage)
        {
            e.NextButton.Visible = false;
            e.FinishButton.Location = e.NextButton.Location;
            e.FinishButton.Visible = true;
            return;
        }
        if (e.Page == processingWizardPage)
        {
            e.NextButton.Visible = false;
            e.FinishButton.Visible = false;
            return;
        }

        e.NextButton.Visible = true;
        DevExpress.XtraWizard.ButtonInfo btnFinish = e.FinishButton;
        btnFinish.Visible = true;
        checkGetFinishButton().Enabled = isFinishButtonVisible();
        // On other pages Finish sits 9 pixels left of Back, or of Next when Back is hidden. For
        // example, with Back at x=300 and Finish 75 wide, Finish goes to x=216.
        btnFinish.Location = e.PrevButton.Visible
                                 ? new Point(e.PrevButton.Location.X - 9 - btnFinish.Size.Width, e.PrevButton.Location.Y)
                                 : new Point(e.NextButton.Location.X - 9 - btnFinish.Size.Width, e.NextButton.Location.Y);
    }

    private void newAlbumTextBox_EditValueChanged(object sender, EventArgs e)
    {
        PerformUpdateUI();
    }

    #region Actual work

    private void processCore()
    {
        _infos = prepareAsyncInformation();

        // The progress maximum is the file count, because ProgressChanged advances the bar one
        // step per reported file.
        progressControl.MaximumProgressValue = _infos.SelectedImageFiles.Length;
        moveBackgroundWorker.RunWorkerAsync(_infos);
    }

    private AsyncInformation prepareAsyncInformation()
    {
        // NewAlbumName is set only when the new-album option is chosen and its name is not blank.
        // ExistingAlbumName is set only when the existing option is chosen with a selection. At
        // most one of the two is non-null here.
        AsyncInformation result = new AsyncInformation
                                  {
                                      FileEventSink = this,
                                      SelectedImageFiles = filesListView.SelectedImageFiles,
                                      NewAlbumName =
                                          (newAlbumRadioButton.Checked) &&
                                          (!string.IsNullOrEmpty(newAlbumTextBox.Text.Trim()))
                                              ? newAlbumTextBox.Text.Trim()
                                              : null,
                                      ExistingAlbumName =
                                          (existingAlbumRadioButton.Checked) &&
                                          (existingAlbumListView.SelectedItems.Count > 0)
                                              ? ((AlbumNameWrapper) existingAlbumListView.SelectedItem).AssetCategory.
                                                    Name
                                              : null,
                                      ImportToCategory = _importToCategory,
                                      AutoGenerateFileNames = autoGenerateFileNamesCheckBox.Checked,
                                      PrefixText = prefixTextBox.Text.Trim(),
                                      VariableText = variableTextBox.Text.Trim(),
                                      PostfixText = postfixTextBox.Text.Trim(),
                                      WantSetMaxWidth = maximumWidthCheckBox.Checked,
                                      WantSetMaxHeight = maximumHeightCheckBox.Checked,
                                      MaxWidth = ConvertHelper.ToInt32(maximumWidthTextBox.Text.Trim()),
                                      MaxHeight = ConvertHelper.ToInt32(maximumHeightTextBox.Text.Trim()),
                                  };

        // Finish can be clicked before the later pages have been visited. From the files page the
        // options page is replaced by defaults (JPEG, at most 800x600, original file names) and
        // the album is defaulted; from the options page only the album is defaulted.
        if (wizardControl.SelectedPage == filesWizardPage)
        {
            setDefaultImageFormat(result);
            setDefaultFileName(result);
            setDefaultAlbum(result);
        }
        else if (wizardControl.SelectedPage == importOptionsWizardPage)
        {
            setDefaultAlbum(result);
        }

        // Outside the files page the chosen destination format is taken from the combo, overriding
        // the JPEG default.
        if (wizardControl.SelectedPage != filesWizardPage)
        {
            var item = (DescriptionEnabledEnumInComboBox) destinationFormatComboBox.SelectedItem;
            result.ImportDestinationFormat = (ImageImportDestinationFormat) (object) item.Value;
        }
        return result;
    }

    private static void setDefaultImageFormat(AsyncInformation result)
    {
        result.ImportDestinationFormat = ImageImportDestinationFormat.Jpeg;
        result.WantSetMaxWidth = true;
        result.WantSetMaxHeight = true;
        result.MaxWidth = 800;
        result.MaxHeight = 600;
    }

    private static void setDefaultFileName(AsyncInformation result)
    {
        result.AutoGenerateFileNames = false;
        result.PrefixText = string.Empty;
        result.PostfixText = string.Empty;
        result.VariableText = string.Empty;
    }

    private void setDefaultAlbum(AsyncInformation result)
    {
        // Without a preset category, a missing album choice becomes a new album named after the
        // folder, as in "C:\Photos\Trip" giving "Trip". With a preset category, that category
        // always wins over whatever the album page says.
        if (EmptyHelper.IsNullOrEmpty(_importToCategory))
        {
            if (string.IsNullOrEmpty(result.NewAlbumName) && string.IsNullOrEmpty(result.ExistingAlbumName))
            {
                result.NewAlbumName = Path.GetFileName(TrimmedFolderPath);
            }
            return;
        }
        result.NewAlbumName = null;
        result.ExistingAlbumName = _importToCategory.Name;
    }


    private static void doImport(AsyncInformation info)
    {
        // The selected files are copied and sorted by full path, so the running index, the
        // generated names and the order positions follow path order rather than list order.
        System.Collections.Generic.List<FileInfo> fileNames = new System.Collections.Generic.List<FileInfo>();
        foreach (FileInfo finfo in info.SelectedImageFiles)
        {
            fileNames.Add(finfo);
        }
        fileNames.Sort(delegate(FileInfo x, FileInfo y)
                       {
                           return x.FullName.CompareTo(y.FullName);
                       });


        // A new album name is reused when an image album of that name already exists; otherwise a
        // category is created and stored before any image refers to its ID.
        if (!string.IsNullOrEmpty(info.NewAlbumName))
        {
            WebAssetCategory existingAssetCategory = MainHost.Current.WebProject.AssetManager.
                GetAssetCategoryByName(info.NewAlbumName, AssetType.Image);

            if (EmptyHelper.IsNullOrEmpty(existingAssetCategory))
            {
                info.ImportToCategory = new WebAssetCategory(MainHost.Current.WebProject)
                                        {
                                            UIName = info.NewAlbumName,
                                            Type = AssetType.Image,
                                        };
                info.ImportToCategory.Store(OutputInformation.All);
            }
            else
            {
                info.ImportToCategory = existingAssetCategory;
            }
        }
        else
        {
            // On this path the album is looked up by its name only; no new category is created
            // here.
            WebAssetCategory existingAssetCategory = MainHost.Current.WebProject.AssetManager.GetAssetCategoryByName(
                info.ExistingAlbumName,
                AssetType.Image);
            info.ImportToCategory = existingAssetCategory;
        }

        // The highest position is read once before the loop; each file then adds its running
        // index, so the new images keep their sorted order after the existing ones.
        info.HighestOrderPosition = info.ImportToCategory.HighestAssetOrderPosition;
        info.RunningImportIndex = 0;
        foreach (FileInfo selectedImageFile in fileNames)
        {
            importOneImage(info, selectedImageFile);
            info.RunningImportIndex++;
        }
    }

    private void moveBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        try
        {
            // Applies the application culture on the worker thread, so that resource strings
            // formatted during the import use the same language as the UI.
            MainHost.Current.ApplyCulture();
            doImport((AsyncInformation) e.Argument);
        }
        catch (Zeta.EnterpriseLibrary.Common.IO.CancelOperationException)
        {
            // A CancelOperationException is turned into a cancelled result. Any other exception
            // reaches RunWorkerCompleted as e.Error.
            e.Cancel = true;
        }
    }

    private void process()
    {
        #region GUI

        // Locks navigation on the processing page; handleAfterProcessing unlocks Back and Cancel
        // again only after an error or a cancel.
        processingWizardPage.AllowBack = false;
        processingWizardPage.AllowNext = false;
        processingWizardPage.AllowCancel = false;

        progressControl.ClearLog();
        progressControl.ShowProgressBar();

        #endregion

        _isProcessing = true;

        try
        {
            // The global exception hook stays attached for the whole run and is detached in
            // handleAfterProcessing.
            MainHost.Current.ExceptionOccurred += currentExceptionOccurred;

            PerformUpdateUI();
            processCore();
        }
        catch (Exception ex)
        {
            // Errors thrown while building the snapshot or starting the worker skip the worker and
            // go straight to the same completion path as a failed run.
            handleAfterProcessing(ex, false);
        }

        PerformUpdateUI();
    }

    private void moveBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        string message = e.UserState as string;
        if (message != null)
        {
            // One step per report that carries a status string; the percentage in
            // e.ProgressPercentage is not used.
            progressControl.StepProgress();
        }
    }

    /// <summary>
    /// Handle background processing completion event
    /// </summary>
    private void moveBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        handleAfterProcessing(e.Error, e.Cancelled);
    }

    private void handleAfterProcessing(Exception exception, bool cancelled)
    {
        // Cleared before Close below, otherwise ImportImageForm_FormClosing would treat the close
        // as happening during processing.
        _isProcessing = false;

        MainHost.Current.ExceptionOccurred -= currentExceptionOccurred;

        if (exception != null)
        {
            progressControl.LogError(exception);
            processingWizardPage.AllowBack = true;
            processingWizardPage.AllowCancel = true;
            progressControl.HideProgressBar();
        }
        else if (cancelled)
        {
            progressControl.LogWarning(NorvoFen.Main.Properties.Resources.SR_WebProjectCreateWizardForm_OperationCancelled);
            processingWizardPage.AllowBack = true;
            processingWizardPage.AllowCancel = true;
            progressControl.HideProgressBar();
        }
        else
        {
            // On success the results are copied out of the snapshot, replacing any earlier
            // contents, and the form closes with OK for the caller to read ImportedImageAssetIDs
            // and ImportToCategory.
            _importedImageAssetIDs.Clear();
            _importedImageAssetIDs.AddRange(_infos.ImportedImageAssetIDs);
            _importToCategory = _infos.ImportToCategory;
            DialogResult = DialogResult.OK;
            Close();
        }

        PerformUpdateUI();
    }

    #endregion

    private void buttonSelectInvert_Click(object sender, EventArgs e)
    {
        filesListView.SelectInvert();
        PerformUpdateUI();
    }

    private void wizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
    {
        // Next on the album page starts the import directly; e.Handled suppresses the wizard's own
        // page change.
        if (e.Page == albumSelectWizardPage)
        {
            wizardControl.SelectedPage = processingWizardPage;
            e.Handled = true;
            process();
        }
    }

    private void wizardControl_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Cancelling the Finish event keeps the wizard from completing, so that the form stays
        // open on the processing page while the worker runs.
        wizardControl.SelectedPage = processingWizardPage;
        e.Cancel = true;
        process();
    }

    #endregion
}

}
