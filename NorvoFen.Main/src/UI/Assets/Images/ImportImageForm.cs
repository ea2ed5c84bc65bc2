/*
 * Runs a three-page wizard that imports image files from a folder as image assets into one album.
 * The first page lists the folder's image files with an optional preview, size limits and an
 * output format, and the second page picks an existing album or names a new one. Finish on either
 * page switches to the processing page and calls Process. Process resolves the album, sorts the
 * selected files and imports each one through ImportOneImage, giving it an order position after
 * the album's current highest. UpdateUI derives all enabled states from the controls, and two
 * flags stop bulk list changes and the size controls from triggering it or each other. Initialize
 * must run before the form loads, because Load reads the category it stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using JaldeRix;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary;

using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Backend;

using NorvoFen.BackendRuntime.AppHost;

using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Collections;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBase.Code.Sys;

using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Code;
using NorvoFen.RuntimeBusinessLogic.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets.Directors;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets.Layouting;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets.Processing;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.AdvancedUI;

using Host = NorvoFen.Main.Code.AppHost.Host;

namespace NorvoFen.Main.UI.Assets.Images {
  /// <summary>
  /// Summary description for ImportImageForm.
  /// </summary>
  public class ImportImageForm : FormBase, ICopyFileEventsSink2 {
    #region Windows Form Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private DevComponents.DotNetBar.Wizard wizardControl;
    private DevComponents.DotNetBar.WizardPage folderWizardPage;
    /// <summary>
    /// Each item's Tag holds the source FileInfo, which the preview, the open-image button and
    /// Process read back.
    /// </summary>
    private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl filesListView;
    private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox folderComboBox;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button buttonSelectNone;
    private System.Windows.Forms.Button buttonSelectAll;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.CheckBox displayPreviewCheckBox;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox maximumHeightTextBox;
    private System.Windows.Forms.CheckBox maximumHeightCheckBox;
    private System.Windows.Forms.TextBox maximumWidthTextBox;
    private System.Windows.Forms.CheckBox maximumWidthCheckBox;
    private System.Windows.Forms.Label label5;
    private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox destinationFormatComboBox;
    private DevComponents.DotNetBar.WizardPage albumWizardPage;
    private System.Windows.Forms.GroupBox moreOptionsGroupBox;
    private System.Windows.Forms.TextBox variableTextBox;
    private System.Windows.Forms.Label variableLabel;
    private System.Windows.Forms.TextBox postfixTextBox;
    private System.Windows.Forms.Label postfixLabel;
    private System.Windows.Forms.TextBox prefixTextBox;
    private System.Windows.Forms.Label prefixLabel;
    private System.Windows.Forms.CheckBox autoGenerateFileNamesCheckBox;
    private System.Windows.Forms.GroupBox albumGroupBox;
    private System.Windows.Forms.Button variableHelpButton;
    /// <summary>
    /// Each item's Tag holds a WebAssetCategory, but Process looks the album up again by the item's
    /// text.
    /// </summary>
    private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl existingAlbumListView;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.TextBox newAlbumTextBox;
    private System.Windows.Forms.RadioButton newAlbumRadioButton;
    private System.Windows.Forms.RadioButton existingAlbumRadioButton;
    private System.Windows.Forms.Label label11;
    private ImagePreviewUserControl previewControl;
    /// <summary>
    /// Delays listing a typed folder until typing pauses; the constructor sets the interval.
    /// </summary>
    private System.Windows.Forms.Timer folderTimer;
    /// <summary>
    /// Items are drawn by the keys "image" and "category", which FillFileList and Load assign.
    /// </summary>
    private System.Windows.Forms.ImageList imageListViewImageList;
    private DevComponents.DotNetBar.WizardPage processingWizardPage;
    /// <summary>
    /// Process sets the maximum to the number of selected files and steps it once per file.
    /// </summary>
    private WizardProgressUserControl progressControl;
    private SplitContainerFix importImageSplitContainer;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button buttonOpenImage;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem openImageInExternalViewerToolStripMenuItem;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private SupportOptionsUserControl supportOptionsControl;
    private SplitButton buttonBrowseFolder;
    private System.Windows.Forms.ContextMenuStrip browseContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem openFolderInWindowsExplorerToolStripMenuItem;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Index 0 is Custom and indexes 1 to 4 are presets; UpdateResizeKindComboBox and
    /// resizeKindComboBox_SelectedIndexChanged depend on this exact order.
    /// </summary>
    private ImageComboBox resizeKindComboBox;
    private System.Windows.Forms.ImageList resizeKindImageList;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // components was passed to the timer, image lists, tooltip and context menus when they were
      // created, so disposing it releases them with the form.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportImageForm));
      this.importImageSplitContainer = new NorvoFen.RuntimeGui.UI.SplitContainerFix();
      this.buttonOpenImage = new System.Windows.Forms.Button();
      this.filesListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.openImageInExternalViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.imageListViewImageList = new System.Windows.Forms.ImageList(this.components);
      this.buttonSelectNone = new System.Windows.Forms.Button();
      this.buttonSelectAll = new System.Windows.Forms.Button();
      this.displayPreviewCheckBox = new System.Windows.Forms.CheckBox();
      this.previewControl = new NorvoFen.RuntimeGui.UI.ImagePreviewUserControl();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.maximumHeightTextBox = new System.Windows.Forms.TextBox();
      this.maximumHeightCheckBox = new System.Windows.Forms.CheckBox();
      this.maximumWidthTextBox = new System.Windows.Forms.TextBox();
      this.maximumWidthCheckBox = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.resizeKindComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ImageComboBox(this.components);
      this.resizeKindImageList = new System.Windows.Forms.ImageList(this.components);
      this.destinationFormatComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
      this.wizardControl = new DevComponents.DotNetBar.Wizard();
      this.folderWizardPage = new DevComponents.DotNetBar.WizardPage();
      this.buttonBrowseFolder = new NorvoFen.RuntimeGui.Code.SplitButton();
      this.browseContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openFolderInWindowsExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.folderComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.albumWizardPage = new DevComponents.DotNetBar.WizardPage();
      this.moreOptionsGroupBox = new System.Windows.Forms.GroupBox();
      this.variableHelpButton = new System.Windows.Forms.Button();
      this.variableTextBox = new System.Windows.Forms.TextBox();
      this.variableLabel = new System.Windows.Forms.Label();
      this.postfixTextBox = new System.Windows.Forms.TextBox();
      this.postfixLabel = new System.Windows.Forms.Label();
      this.prefixTextBox = new System.Windows.Forms.TextBox();
      this.prefixLabel = new System.Windows.Forms.Label();
      this.autoGenerateFileNamesCheckBox = new System.Windows.Forms.CheckBox();
      this.albumGroupBox = new System.Windows.Forms.GroupBox();
      this.existingAlbumListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.newAlbumTextBox = new System.Windows.Forms.TextBox();
      this.newAlbumRadioButton = new System.Windows.Forms.RadioButton();
      this.existingAlbumRadioButton = new System.Windows.Forms.RadioButton();
      this.label11 = new System.Windows.Forms.Label();
      this.processingWizardPage = new DevComponents.DotNetBar.WizardPage();
      this.progressControl = new NorvoFen.RuntimeGui.UI.WizardProgressUserControl();
      this.folderTimer = new System.Windows.Forms.Timer(this.components);
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
      this.importImageSplitContainer.Panel1.SuspendLayout();
      this.importImageSplitContainer.Panel2.SuspendLayout();
      this.importImageSplitContainer.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.wizardControl.SuspendLayout();
      this.folderWizardPage.SuspendLayout();
      this.browseContextMenuStrip.SuspendLayout();
      this.albumWizardPage.SuspendLayout();
      this.moreOptionsGroupBox.SuspendLayout();
      this.albumGroupBox.SuspendLayout();
      this.processingWizardPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // importImageSplitContainer
      // 
      resources.ApplyResources(this.importImageSplitContainer, "importImageSplitContainer");
      this.importImageSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.importImageSplitContainer.Name = "importImageSplitContainer";
      // 
      // importImageSplitContainer.Panel1
      // 
      this.importImageSplitContainer.Panel1.Controls.Add(this.buttonOpenImage);
      this.importImageSplitContainer.Panel1.Controls.Add(this.filesListView);
      this.importImageSplitContainer.Panel1.Controls.Add(this.buttonSelectNone);
      this.importImageSplitContainer.Panel1.Controls.Add(this.buttonSelectAll);
      // 
      // importImageSplitContainer.Panel2
      // 
      this.importImageSplitContainer.Panel2.Controls.Add(this.displayPreviewCheckBox);
      this.importImageSplitContainer.Panel2.Controls.Add(this.previewControl);
      this.importImageSplitContainer.Panel2.Controls.Add(this.groupBox1);
      // 
      // buttonOpenImage
      // 
      resources.ApplyResources(this.buttonOpenImage, "buttonOpenImage");
      this.buttonOpenImage.Name = "buttonOpenImage";
      this.toolTip1.SetToolTip(this.buttonOpenImage, resources.GetString("buttonOpenImage.ToolTip"));
      this.buttonOpenImage.UseVisualStyleBackColor = true;
      this.buttonOpenImage.Click += new System.EventHandler(this.buttonOpenImage_Click);
      // 
      // filesListView
      // 
      resources.ApplyResources(this.filesListView, "filesListView");
      this.filesListView.AutoCheckSelected = true;
      this.filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
      this.filesListView.ColumnTypes = null;
      this.filesListView.ContextMenuStrip = this.contextMenuStrip1;
      this.filesListView.FullRowSelect = true;
      this.filesListView.HideSelection = false;
      this.filesListView.Name = "filesListView";
      this.filesListView.SmallImageList = this.imageListViewImageList;
      this.filesListView.UseCompatibleStateImageBehavior = false;
      this.filesListView.UseTriStateCheckBoxes = false;
      this.filesListView.View = System.Windows.Forms.View.Details;
      this.filesListView.SelectedIndexChanged += new System.EventHandler(this.filesListView_SelectedIndexChanged);
      this.filesListView.DoubleClick += new System.EventHandler(this.filesListView_DoubleClick);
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
            this.openImageInExternalViewerToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
      this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // openImageInExternalViewerToolStripMenuItem
      // 
      resources.ApplyResources(this.openImageInExternalViewerToolStripMenuItem, "openImageInExternalViewerToolStripMenuItem");
      this.openImageInExternalViewerToolStripMenuItem.Name = "openImageInExternalViewerToolStripMenuItem";
      this.openImageInExternalViewerToolStripMenuItem.Click += new System.EventHandler(this.openImageInExternalViewerToolStripMenuItem_Click);
      // 
      // imageListViewImageList
      // 
      this.imageListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewImageList.ImageStream")));
      this.imageListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListViewImageList.Images.SetKeyName(0, "image");
      this.imageListViewImageList.Images.SetKeyName(1, "image_notfound");
      this.imageListViewImageList.Images.SetKeyName(2, "category");
      // 
      // buttonSelectNone
      // 
      resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
      this.buttonSelectNone.Name = "buttonSelectNone";
      this.buttonSelectNone.UseVisualStyleBackColor = true;
      this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
      // 
      // buttonSelectAll
      // 
      resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
      this.buttonSelectAll.Name = "buttonSelectAll";
      this.buttonSelectAll.UseVisualStyleBackColor = true;
      this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
      // 
      // displayPreviewCheckBox
      // 
      resources.ApplyResources(this.displayPreviewCheckBox, "displayPreviewCheckBox");
      this.displayPreviewCheckBox.Name = "displayPreviewCheckBox";
      this.displayPreviewCheckBox.UseVisualStyleBackColor = true;
      this.displayPreviewCheckBox.CheckedChanged += new System.EventHandler(this.displayPreviewCheckBox_CheckedChanged);
      // 
      // previewControl
      // 
      resources.ApplyResources(this.previewControl, "previewControl");
      this.previewControl.Image = null;
      this.previewControl.Name = "previewControl";
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.linkLabel1);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.maximumHeightTextBox);
      this.groupBox1.Controls.Add(this.maximumHeightCheckBox);
      this.groupBox1.Controls.Add(this.maximumWidthTextBox);
      this.groupBox1.Controls.Add(this.maximumWidthCheckBox);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.resizeKindComboBox);
      this.groupBox1.Controls.Add(this.destinationFormatComboBox);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // linkLabel1
      // 
      resources.ApplyResources(this.linkLabel1, "linkLabel1");
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.TabStop = true;
      this.toolTip1.SetToolTip(this.linkLabel1, resources.GetString("linkLabel1.ToolTip"));
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // maximumHeightTextBox
      // 
      resources.ApplyResources(this.maximumHeightTextBox, "maximumHeightTextBox");
      this.maximumHeightTextBox.Name = "maximumHeightTextBox";
      this.maximumHeightTextBox.TextChanged += new System.EventHandler(this.maximumHeightTextBox_TextChanged);
      // 
      // maximumHeightCheckBox
      // 
      resources.ApplyResources(this.maximumHeightCheckBox, "maximumHeightCheckBox");
      this.maximumHeightCheckBox.Name = "maximumHeightCheckBox";
      this.maximumHeightCheckBox.UseVisualStyleBackColor = true;
      this.maximumHeightCheckBox.CheckedChanged += new System.EventHandler(this.maximumHeightCheckBox_CheckedChanged);
      // 
      // maximumWidthTextBox
      // 
      resources.ApplyResources(this.maximumWidthTextBox, "maximumWidthTextBox");
      this.maximumWidthTextBox.Name = "maximumWidthTextBox";
      this.maximumWidthTextBox.TextChanged += new System.EventHandler(this.maximumWidthTextBox_TextChanged);
      // 
      // maximumWidthCheckBox
      // 
      resources.ApplyResources(this.maximumWidthCheckBox, "maximumWidthCheckBox");
      this.maximumWidthCheckBox.Name = "maximumWidthCheckBox";
      this.maximumWidthCheckBox.UseVisualStyleBackColor = true;
      this.maximumWidthCheckBox.CheckedChanged += new System.EventHandler(this.maximumWidthCheckBox_CheckedChanged);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // resizeKindComboBox
      // 
      resources.ApplyResources(this.resizeKindComboBox, "resizeKindComboBox");
      this.resizeKindComboBox.ControlValue = "";
      this.resizeKindComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.resizeKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.resizeKindComboBox.FormattingEnabled = true;
      this.resizeKindComboBox.ImageList = this.resizeKindImageList;
      this.resizeKindComboBox.Name = "resizeKindComboBox";
      this.resizeKindComboBox.SelectedItem = null;
      this.resizeKindComboBox.SelectedTag = null;
      this.resizeKindComboBox.SelectedIndexChanged += new System.EventHandler(this.resizeKindComboBox_SelectedIndexChanged);
      // 
      // resizeKindImageList
      // 
      this.resizeKindImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("resizeKindImageList.ImageStream")));
      this.resizeKindImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.resizeKindImageList.Images.SetKeyName(0, "custom");
      this.resizeKindImageList.Images.SetKeyName(1, "small");
      this.resizeKindImageList.Images.SetKeyName(2, "normal");
      this.resizeKindImageList.Images.SetKeyName(3, "large");
      this.resizeKindImageList.Images.SetKeyName(4, "very-large");
      // 
      // destinationFormatComboBox
      // 
      resources.ApplyResources(this.destinationFormatComboBox, "destinationFormatComboBox");
      this.destinationFormatComboBox.ControlValue = "";
      this.destinationFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.destinationFormatComboBox.FormattingEnabled = true;
      this.destinationFormatComboBox.Name = "destinationFormatComboBox";
      // 
      // wizardControl
      // 
      this.wizardControl.ButtonHeight = 26;
      this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.wizardControl, "wizardControl");
      this.wizardControl.FinishButtonAlwaysVisible = true;
      this.wizardControl.FinishButtonTabIndex = 3;
      this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
      this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
      this.wizardControl.FooterStyle.BorderBottomWidth = 1;
      this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
      this.wizardControl.FooterStyle.BorderLeftWidth = 1;
      this.wizardControl.FooterStyle.BorderRightWidth = 1;
      this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
      this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
      this.wizardControl.FooterStyle.BorderTopWidth = 1;
      this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderImage")));
      this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 48);
      this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
      this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
      this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
      this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
      this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
      this.wizardControl.HeaderStyle.BorderRightWidth = 1;
      this.wizardControl.HeaderStyle.BorderTopWidth = 1;
      this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.wizardControl.HelpButtonVisible = false;
      this.wizardControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
      this.wizardControl.Name = "wizardControl";
      this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.folderWizardPage,
            this.albumWizardPage,
            this.processingWizardPage});
      this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
      this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
      // 
      // folderWizardPage
      // 
      resources.ApplyResources(this.folderWizardPage, "folderWizardPage");
      this.folderWizardPage.AntiAlias = false;
      this.folderWizardPage.Controls.Add(this.buttonBrowseFolder);
      this.folderWizardPage.Controls.Add(this.importImageSplitContainer);
      this.folderWizardPage.Controls.Add(this.folderComboBox);
      this.folderWizardPage.Controls.Add(this.label4);
      this.folderWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      this.folderWizardPage.Name = "folderWizardPage";
      this.folderWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      // 
      // buttonBrowseFolder
      // 
      resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
      this.buttonBrowseFolder.ContextMenuStrip = this.browseContextMenuStrip;
      this.buttonBrowseFolder.Name = "buttonBrowseFolder";
      this.buttonBrowseFolder.UseVisualStyleBackColor = true;
      this.buttonBrowseFolder.ButtonClick += new System.EventHandler(this.buttonBrowseFolder_Click);
      // 
      // browseContextMenuStrip
      // 
      this.browseContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseToolStripMenuItem,
            this.toolStripSeparator1,
            this.refreshToolStripMenuItem,
            this.openFolderInWindowsExplorerToolStripMenuItem});
            this.browseContextMenuStrip.Name = "newContextMenuStrip";
            resources.ApplyResources(this.browseContextMenuStrip, "browseContextMenuStrip");
            // 
            // browseToolStripMenuItem
            // 
            resources.ApplyResources(this.browseToolStripMenuItem, "browseToolStripMenuItem");
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // refreshToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // openFolderInWindowsExplorerToolStripMenuItem
            // 
            resources.ApplyResources(this.openFolderInWindowsExplorerToolStripMenuItem, "openFolderInWindowsExplorerToolStripMenuItem");
            this.openFolderInWindowsExplorerToolStripMenuItem.Name = "openFolderInWindowsExplorerToolStripMenuItem";
            this.openFolderInWindowsExplorerToolStripMenuItem.Click += new System.EventHandler(this.buttonOpenInExplorer_Click);
            // 
            // folderComboBox
            // 
            resources.ApplyResources(this.folderComboBox, "folderComboBox");
            this.folderComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.folderComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.folderComboBox.ControlValue = "";
            this.folderComboBox.FormattingEnabled = true;
            this.folderComboBox.Name = "folderComboBox";
            this.folderComboBox.SelectedIndexChanged += new System.EventHandler(this.folderComboBox_SelectedIndexChanged);
            this.folderComboBox.TextUpdate += new System.EventHandler(this.folderComboBox_TextUpdate);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // albumWizardPage
            // 
            resources.ApplyResources(this.albumWizardPage, "albumWizardPage");
            this.albumWizardPage.AntiAlias = false;
            this.albumWizardPage.Controls.Add(this.moreOptionsGroupBox);
            this.albumWizardPage.Controls.Add(this.albumGroupBox);
            this.albumWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.albumWizardPage.Name = "albumWizardPage";
            this.albumWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            // 
            // moreOptionsGroupBox
            // 
            resources.ApplyResources(this.moreOptionsGroupBox, "moreOptionsGroupBox");
            this.moreOptionsGroupBox.Controls.Add(this.variableHelpButton);
            this.moreOptionsGroupBox.Controls.Add(this.variableTextBox);
            this.moreOptionsGroupBox.Controls.Add(this.variableLabel);
            this.moreOptionsGroupBox.Controls.Add(this.postfixTextBox);
            this.moreOptionsGroupBox.Controls.Add(this.postfixLabel);
            this.moreOptionsGroupBox.Controls.Add(this.prefixTextBox);
            this.moreOptionsGroupBox.Controls.Add(this.prefixLabel);
            this.moreOptionsGroupBox.Controls.Add(this.autoGenerateFileNamesCheckBox);
            this.moreOptionsGroupBox.Name = "moreOptionsGroupBox";
            this.moreOptionsGroupBox.TabStop = false;
            // 
            // variableHelpButton
            // 
            resources.ApplyResources(this.variableHelpButton, "variableHelpButton");
            this.variableHelpButton.Name = "variableHelpButton";
            this.variableHelpButton.UseVisualStyleBackColor = true;
            this.variableHelpButton.Click += new System.EventHandler(this.variableHelpButton_Click);
            // 
            // variableTextBox
            // 
            resources.ApplyResources(this.variableTextBox, "variableTextBox");
            this.variableTextBox.Name = "variableTextBox";
            // 
            // variableLabel
            // 
            resources.ApplyResources(this.variableLabel, "variableLabel");
            this.variableLabel.Name = "variableLabel";
            // 
            // postfixTextBox
            // 
            resources.ApplyResources(this.postfixTextBox, "postfixTextBox");
            this.postfixTextBox.Name = "postfixTextBox";
            // 
            // postfixLabel
            // 
            resources.ApplyResources(this.postfixLabel, "postfixLabel");
            this.postfixLabel.Name = "postfixLabel";
            // 
            // prefixTextBox
            // 
            resources.ApplyResources(this.prefixTextBox, "prefixTextBox");
            this.prefixTextBox.Name = "prefixTextBox";
            // 
            // prefixLabel
            // 
            resources.ApplyResources(this.prefixLabel, "prefixLabel");
            this.prefixLabel.Name = "prefixLabel";
            // 
            // autoGenerateFileNamesCheckBox
            // 
            resources.ApplyResources(this.autoGenerateFileNamesCheckBox, "autoGenerateFileNamesCheckBox");
            this.autoGenerateFileNamesCheckBox.Name = "autoGenerateFileNamesCheckBox";
            this.autoGenerateFileNamesCheckBox.UseVisualStyleBackColor = true;
            this.autoGenerateFileNamesCheckBox.CheckedChanged += new System.EventHandler(this.autoGenerateFileNamesCheckBox_CheckedChanged);
            // 
            // albumGroupBox
            // 
            resources.ApplyResources(this.albumGroupBox, "albumGroupBox");
            this.albumGroupBox.Controls.Add(this.existingAlbumListView);
            this.albumGroupBox.Controls.Add(this.newAlbumTextBox);
            this.albumGroupBox.Controls.Add(this.newAlbumRadioButton);
            this.albumGroupBox.Controls.Add(this.existingAlbumRadioButton);
            this.albumGroupBox.Controls.Add(this.label11);
            this.albumGroupBox.Name = "albumGroupBox";
            this.albumGroupBox.TabStop = false;
            // 
            // existingAlbumListView
            // 
            resources.ApplyResources(this.existingAlbumListView, "existingAlbumListView");
            this.existingAlbumListView.AutoCheckSelected = true;
            this.existingAlbumListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.existingAlbumListView.ColumnTypes = null;
            this.existingAlbumListView.FullRowSelect = true;
            this.existingAlbumListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.existingAlbumListView.HideSelection = false;
            this.existingAlbumListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("existingAlbumListView.Items")))});
            this.existingAlbumListView.MultiSelect = false;
            this.existingAlbumListView.Name = "existingAlbumListView";
            this.existingAlbumListView.SmallImageList = this.imageListViewImageList;
            this.existingAlbumListView.UseCompatibleStateImageBehavior = false;
            this.existingAlbumListView.UseTriStateCheckBoxes = false;
            this.existingAlbumListView.View = System.Windows.Forms.View.Details;
            this.existingAlbumListView.SelectedIndexChanged += new System.EventHandler(this.existingAlbumListView_SelectedIndexChanged);
            this.existingAlbumListView.SizeChanged += new System.EventHandler(this.existingAlbumListView_SizeChanged);
            // 
            // newAlbumTextBox
            // 
            resources.ApplyResources(this.newAlbumTextBox, "newAlbumTextBox");
            this.newAlbumTextBox.Name = "newAlbumTextBox";
            // 
            // newAlbumRadioButton
            // 
            resources.ApplyResources(this.newAlbumRadioButton, "newAlbumRadioButton");
            this.newAlbumRadioButton.Name = "newAlbumRadioButton";
            this.newAlbumRadioButton.TabStop = true;
            this.newAlbumRadioButton.UseVisualStyleBackColor = true;
            this.newAlbumRadioButton.CheckedChanged += new System.EventHandler(this.newAlbumRadioButton_CheckedChanged);
            // 
            // existingAlbumRadioButton
            // 
            resources.ApplyResources(this.existingAlbumRadioButton, "existingAlbumRadioButton");
            this.existingAlbumRadioButton.Name = "existingAlbumRadioButton";
            this.existingAlbumRadioButton.TabStop = true;
            this.existingAlbumRadioButton.UseVisualStyleBackColor = true;
            this.existingAlbumRadioButton.CheckedChanged += new System.EventHandler(this.existingAlbumRadioButton_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // processingWizardPage
            // 
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
            this.processingWizardPage.AntiAlias = false;
            this.processingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.processingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.processingWizardPage.Controls.Add(this.progressControl);
            this.processingWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.processingWizardPage.Name = "processingWizardPage";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.MaximumProgressValue = 100;
            this.progressControl.MinimumProgressValue = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.ProgressValue = 0;
            this.progressControl.UseProgressBarMarquee = false;
            // 
            // folderTimer
            // 
            this.folderTimer.Tick += new System.EventHandler(this.folderTimer_Tick);
            // 
            // supportOptionsControl
            // 
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // ImportImageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.wizardControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportImageForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportImageForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportImageForm_FormClosing);
            this.importImageSplitContainer.Panel1.ResumeLayout(false);
            this.importImageSplitContainer.Panel2.ResumeLayout(false);
            this.importImageSplitContainer.Panel2.PerformLayout();
            this.importImageSplitContainer.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.wizardControl.ResumeLayout(false);
            this.folderWizardPage.ResumeLayout(false);
            this.folderWizardPage.PerformLayout();
            this.browseContextMenuStrip.ResumeLayout(false);
            this.albumWizardPage.ResumeLayout(false);
            this.moreOptionsGroupBox.ResumeLayout(false);
            this.moreOptionsGroupBox.PerformLayout();
            this.albumGroupBox.ResumeLayout(false);
            this.albumGroupBox.PerformLayout();
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

    #region Variables

    /// <summary>
    /// Holds the album passed to Initialize until Process replaces it with the album the user
    /// chose; ImportOneImage reads its ID for every asset.
    /// </summary>
    private WebAssetCategory _importToCategory;

    /// <summary>
    /// Collects the ID of every asset stored in this dialog, in import order. Process never clears
    /// it, so a second run after an error adds to the IDs from the first.
    /// </summary>
    private readonly IntCollection _importedImageAssetIDs = new IntCollection();
    private int _runningImportIndex;
    /// <summary>
    /// The album's highest asset order position, read once before the loop so new assets are placed
    /// after the existing ones.
    /// </summary>
    private int _highestOrderPosition;

    /// <summary>
    /// True only while Process is running; the finally block resets it.
    /// </summary>
    private bool _isProcessing;
    /// <summary>
    /// Trimmed path of the folder listed last, so FillFileList can skip relisting the same folder.
    /// </summary>
    private string _lastFilledFolderPath;

    #endregion

    #region Construction and Destruction
    public ImportImageForm() {
      InitializeComponent();

      // Panel2 is the fixed panel, so the list takes all resizing while the preview and settings
      // side never gets narrower than 250 pixels.
      importImageSplitContainer.Panel2MinSize = 250;
      // Using the mouse hover time gives a short pause after the last keystroke before the folder
      // is read.
      folderTimer.Interval = SystemInformation.MouseHoverTime;
    }
    #endregion

    #region Own Properties and Methods
    /// <remarks>
    /// Must be called before form is shown.
    /// </remarks>
    public void Initialize(WebAssetCategory category) {
      _importToCategory = category;
    }

    /// <summary>
    /// Adds the size presets in the fixed index order the size handlers rely on. Custom has no Tag,
    /// and each preset's Tag is a Point with X as the width and Y as the height.
    /// </summary>
    public override void InitiallyFillLists() {
      base.InitiallyFillLists();

      ImageComboBoxItem item = new ImageComboBoxItem();
      item.Text = "Custom";
      item.ImageKey = "custom";
      resizeKindComboBox.Items.Add(item);

      item = new ImageComboBoxItem();
      item.Text = "Small (320x200)";
      item.Tag = new System.Drawing.Point(320, 200);
      item.ImageKey = "small";
      resizeKindComboBox.Items.Add(item);

      item = new ImageComboBoxItem();
      item.Text = "Normal (640x480)";
      item.Tag = new System.Drawing.Point(640, 480);
      item.ImageKey = "normal";
      resizeKindComboBox.Items.Add(item);

      item = new ImageComboBoxItem();
      item.Text = "Large (800x600)";
      item.Tag = new System.Drawing.Point(800, 600);
      item.ImageKey = "large";
      resizeKindComboBox.Items.Add(item);

      item = new ImageComboBoxItem();
      item.Text = "Very large (1024x768)";
      item.Tag = new System.Drawing.Point(1024, 768);
      item.ImageKey = "very-large";
      resizeKindComboBox.Items.Add(item);
    }

    /// <summary>
    /// Set while many list items change at once, so per-item events skip UpdateUI; the caller then
    /// runs UpdateUI once when done.
    /// </summary>
    bool _ignoreUpdateUI;
    /// <summary>
    /// Recomputes every enabled state from the current control values, so it can be called after
    /// any change.
    /// </summary>
    public override void UpdateUI() {
      base.UpdateUI();
      if (!_ignoreUpdateUI) {
        int numItems = filesListView.Items.Count;
        int numSelectedItems = filesListView.SelectedItems.Count;
        bool someItemsSelected = numSelectedItems > 0;
        bool exactlyOneItemsSelected = numSelectedItems == 1;
        // For example, with 5 files and 5 selected, Select All is disabled; with 5 files and 3
        // selected, it is enabled.
        buttonSelectAll.Enabled = numItems > 0 && numItems != numSelectedItems;
        buttonSelectNone.Enabled = (numSelectedItems > 0);

        maximumWidthTextBox.Enabled = maximumWidthCheckBox.Checked;
        maximumHeightTextBox.Enabled = maximumHeightCheckBox.Checked;

        // The existing-album option can only be chosen when at least one image album was listed at
        // load.
        existingAlbumRadioButton.Enabled = (existingAlbumListView.Items.Count > 0);
        existingAlbumListView.Enabled = existingAlbumRadioButton.Checked;
        newAlbumTextBox.Enabled = newAlbumRadioButton.Checked;

        // One chained assignment makes every file-naming control follow the auto-generate
        // checkbox.
        prefixLabel.Enabled = prefixTextBox.Enabled = postfixLabel.Enabled = postfixTextBox.Enabled
          = variableLabel.Enabled = variableTextBox.Enabled = variableHelpButton.Enabled
          = autoGenerateFileNamesCheckBox.Checked;

        // Both Next and Finish on the folder page require at least one selected file; the album
        // page's Next stays disabled because it is the last input page.
        folderWizardPage.FinishButtonEnabled = folderWizardPage.NextButtonEnabled
                                               = someItemsSelected
                                                   ? DevComponents.DotNetBar.eWizardButtonState.True
                                                   : DevComponents.DotNetBar.eWizardButtonState.False;

        // Requires both an absolute trimmed path and a folder that exists for the raw combo text
        // before Refresh and Open in Explorer are enabled.
        openFolderInWindowsExplorerToolStripMenuItem.Enabled = refreshToolStripMenuItem.Enabled
                                                               = PathHelper.IsAbsolutePath(TrimmedFolderPath)
                                                                 && Directory.Exists(folderComboBox.Text);

        // Opening a file needs exactly one selection, because buttonOpenImage_Click reads
        // SelectedItems[0].
        buttonOpenImage.Enabled = openImageInExternalViewerToolStripMenuItem.Enabled
                                  = exactlyOneItemsSelected;
      }
    }

    /// <summary>
    /// Before Process runs, this returns the category passed to Initialize; afterwards it returns
    /// the album that was actually used.
    /// </summary>
    public WebAssetCategory ImportToCategory {
      get {
        return _importToCategory;
      }
    }

    public IntCollection ImportedImageAssetIDs {
      get {
        return _importedImageAssetIDs;
      }
    }

    /// <summary>
    /// Builds one asset from the current control values, imports the file through the asset, names
    /// the asset after the resulting output file, stores it and records its ID.
    /// </summary>
    private void ImportOneImage(FileInfo sourceFilePath) {
      Application.DoEvents();
      WebImageAsset imageAsset = new WebImageAsset(Host.Current.WebProject);
      imageAsset.CategoryID = ImportToCategory.ID;
      // Order positions continue after the album's highest. For example, with a highest position
      // of 7, the third file (index 2) gets 2 + 7 + 1 = 10, so the files get 8, 9, 10 and so on.
      imageAsset.OrderPosition = _runningImportIndex + _highestOrderPosition + 1;

      WebImageImportFormat importFormat = new WebImageImportFormat();
      // Requires a selected destination format; Load selects ReEncode before restoring any saved
      // choice.
      DescriptionEnabledEnumInComboBox item = (DescriptionEnabledEnumInComboBox)destinationFormatComboBox.SelectedItem;
      importFormat.DstType = (ImageImportDestinationFormat)item.Value;
      importFormat.SetMaxWidth = maximumWidthCheckBox.Checked;
      importFormat.SetMaxHeight = maximumHeightCheckBox.Checked;
      // Both sizes are parsed even when their checkbox is off; the SetMaxWidth and SetMaxHeight
      // flags decide whether they apply.
      importFormat.MaxWidth = ConvertHelper.ToInt32(maximumWidthTextBox.Text);
      importFormat.MaxHeight = ConvertHelper.ToInt32(maximumHeightTextBox.Text);

      // The target name depends on _runningImportIndex, so Process must increment the index only
      // after this call.
      imageAsset.PerformFileOperation_Import(sourceFilePath,
                                             MakeValidFileName(imageAsset, sourceFilePath.Name),
                                             importFormat);
      // Name and object ID come from the output file name the import produced, which may differ
      // from the source name.
      imageAsset.Name = imageAsset.VisualOutputFileName;
      imageAsset.ObjectID = ProducerStringHelper.MakeValidObjectID(imageAsset.VisualOutputFileName);

      ImportFileForm.DecideAndStore(imageAsset);
      // The ID is read only after DecideAndStore returns.
      _importedImageAssetIDs.Add(imageAsset.ID);
    }

    /// <summary>
    /// Runs on the UI thread and keeps the window responsive with Application.DoEvents. An
    /// exception stops the loop at the failing file, and files imported before it stay stored with
    /// their IDs recorded.
    /// </summary>
    private void Process() {
      // Back and Cancel are disabled so the user cannot leave the page while files are being
      // imported.
      processingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
      processingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;

      bool exceptionOccured = false;
      _isProcessing = true;
      try {
        // Errors the host reports during the import are logged by current_ExceptionOccured. The
        // handler is removed again in the finally block, so it never outlives this run.
        Host.Current.ExceptionOccured += current_ExceptionOccured;
        UpdateUI();

        List<FileInfo> selectedFiles = new List<FileInfo>();
        foreach (ListViewItem item in filesListView.SelectedItems) {
          selectedFiles.Add(item.Tag as FileInfo);
        }
        // String.CompareTo compares by the current culture, so the import order, order positions
        // and generated name indexes follow the full paths, not the list's display order.
        selectedFiles.Sort(delegate(FileInfo x, FileInfo y) {
          return x.FullName.CompareTo(y.FullName);
        });
        progressControl.MaximumProgressValue = selectedFiles.Count;

        // A new album name that matches an existing image album reuses that album; otherwise a new
        // album is created and stored before any file is imported.
        if (newAlbumRadioButton.Checked && !string.IsNullOrEmpty(newAlbumTextBox.Text)) {
          WebAssetCategory existingCategory = Host.Current.WebProject.AssetManager.GetAssetCategoryByName(newAlbumTextBox.Text,
                                                                                             AssetType.Image);
          if (DBObjectBase.IsNullOrEmpty(existingCategory)) {
            _importToCategory = new WebAssetCategory(Host.Current.WebProject);
            _importToCategory.Name = newAlbumTextBox.Text;
            _importToCategory.Type = AssetType.Image;
            _importToCategory.Store();
          } else {
            _importToCategory = existingCategory;
          }
        } else if (newAlbumRadioButton.Checked) {
          throw new InvalidOperationException("No name was entered for the new album.");
        } else if (existingAlbumListView.SelectedItems.Count > 0) {
          WebAssetCategory existingCategory = Host.Current.WebProject.AssetManager.GetAssetCategoryByName(
                                              existingAlbumListView.SelectedItems[0].Text, AssetType.Image);
          _importToCategory = existingCategory;
        }
        // Every error from here on, including one from a null category, is caught below.
        _highestOrderPosition = _importToCategory.HighestAssetOrderPosition;
        _runningImportIndex = 0;
        foreach (FileInfo item in selectedFiles) {
          Application.DoEvents();

          progressControl.StepProgress();
          ImportOneImage(item);
          _runningImportIndex++;
        }
      } catch (Exception exception) {
        progressControl.LogError(exception);
        exceptionOccured = true;
      } finally {
        _isProcessing = false;
        Host.Current.ExceptionOccured -= current_ExceptionOccured;
      }
      // After an error, Back and Cancel are re-enabled so the user can leave or go back; on
      // success the dialog returns OK and closes.
      if (exceptionOccured) {
        processingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
        processingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
      } else {
        DialogResult = DialogResult.OK;
        Close();
      }

      UpdateUI();
    }

    /// <summary>
    /// With auto-generate on, the file name comes from WebImageAssetDirector using the current
    /// index and the trimmed prefix, variable and postfix; otherwise the source file name is
    /// returned unchanged.
    /// </summary>
    private string MakeValidFileName(WebImageAsset imageAsset, string fileName) {


      if (autoGenerateFileNamesCheckBox.Checked) {
        WebImageAssetDirector director = new WebImageAssetDirector(imageAsset);
        return director.AutoGenerateImageFileName(_runningImportIndex, fileName,
                                                  prefixTextBox.Text.Trim(), variableTextBox.Text.Trim(),
                                                  postfixTextBox.Text.Trim());
      }
      return fileName;
    }

    /// <summary>
    /// Lists every ImageImportDestinationFormat value except Unknown, in the order Enum.GetValues
    /// returns them.
    /// </summary>
    private void FillDestinationFormatsComboBox() {
      destinationFormatComboBox.Items.Clear();
      foreach (ImageImportDestinationFormat item in Enum.GetValues(typeof(ImageImportDestinationFormat))) {
        if (item != ImageImportDestinationFormat.Unknown) {
          destinationFormatComboBox.Items.Add(new DescriptionEnabledEnumInComboBox(item));
        }
      }
    }

    /// <summary>
    /// Selects the entry whose value matches; if none matches, the selection is cleared to -1.
    /// </summary>
    private void SelectDestinationFormatComboBoxCombo(ImageImportDestinationFormat destinationFormat) {
      foreach (DescriptionEnabledEnumInComboBox item in destinationFormatComboBox.Items) {
        if ((ImageImportDestinationFormat)item.Value == destinationFormat) {
          destinationFormatComboBox.SelectedItem = item;
          return;
        }
      }

      destinationFormatComboBox.SelectedIndex = -1;
    }

    /// <summary>
    /// A preview is shown only when preview is on and exactly one file is selected; any other state
    /// hides the image.
    /// </summary>
    private void UpdatePreview() {
      if (displayPreviewCheckBox.Checked && filesListView.SelectedItems.Count == 1) {
        ListViewItem _importFile = filesListView.SelectedItems[0];
        FileInfo sourceFilePath = _importFile.Tag as FileInfo;
        previewControl.DisplayFile(sourceFilePath);
      } else {
        previewControl.HideImage();
      }
    }

    /// <summary>
    /// Does nothing for a path that is not absolute, so the previous list stays. Without force, a
    /// path equal to the last listed one, ignoring case, is skipped; for example, "C:\Pics\" and
    /// "c:\pics" both trim to the same path.
    /// </summary>
    private void FillFileList(bool force) {
      string selectedFolderPath = TrimmedFolderPath;
      if (PathHelper.IsAbsolutePath(selectedFolderPath)) {
        if (force || String.Compare(selectedFolderPath, _lastFilledFolderPath, true) != 0) {
          // The path is recorded before listing, so a missing folder also counts as listed until
          // force is used or another path is entered.
          _lastFilledFolderPath = selectedFolderPath;

          filesListView.BeginUpdate();
          _ignoreUpdateUI = true;
          try {
            filesListView.Items.Clear();

            if (folderComboBox.Text.Trim().Length > 0) {
              DirectoryInfo folder = new DirectoryInfo(TrimmedFolderPath);
              if (folder.Exists) {
                // Only files directly in the folder are read; subfolders are not searched.
                FileInfo[] files = folder.GetFiles();

                foreach (FileInfo file in files) {
                  if (IsProcessableFile(file)) {
                    ListViewItem listViewItem = new ListViewItem(new string[] { string.Empty, string.Empty, string.Empty });
                    listViewItem.SubItems[0].Text = file.Name;
                    listViewItem.SubItems[0].Tag = null;

                    listViewItem.SubItems[1].Text = StringHelper.FormatFileSize(file.Length);
                    // The Tag keeps the raw byte count next to the formatted size text.
                    listViewItem.SubItems[1].Tag = file.Length;

                    listViewItem.SubItems[2].Text = ProducerStringHelper.FormatDateAndTime(file.LastWriteTime);
                    listViewItem.SubItems[2].Tag = file.LastWriteTime;

                    listViewItem.ImageKey = "image";
                    listViewItem.Tag = file;
                    filesListView.Items.Add(listViewItem);
                  }
                }
              }
            }
          } finally {
            filesListView.EndUpdate();
            _ignoreUpdateUI = false;
          }

          // Only folders that yielded at least one image are added to the history.
          if (filesListView.Items.Count > 0) {
            folderComboBox.AddHistoryItem(TrimmedFolderPath);
          }

          UpdateUI();
        }
      }
    }

    /// <summary>
    /// Trims spaces, then trailing slashes or backslashes, then spaces again; for example, "
    /// D:\Photos\ " becomes "D:\Photos".
    /// </summary>
    private string TrimmedFolderPath {
      get {
        return folderComboBox.Text.Trim().TrimEnd('\\', '/').Trim();
      }
    }

    /// <summary>
    /// Matches the extension without case or its leading dot; for example, "Photo.JPG" gives "jpg"
    /// and is accepted, and a file without an extension is rejected.
    /// </summary>
    private static bool IsProcessableFile(FileSystemInfo file) {
      string extension = file.Extension.ToLowerInvariant().Trim('.');
      switch (extension) {
        case "bmp":
        case "jpg":
        case "jpeg":
        case "tif":
        case "tiff":
        case "png":
        case "gif":
          return true;
      }
      return false;
    }

    /// <summary>
    /// Set while code changes the preset combo or the size boxes, so their change handlers do not
    /// start syncing each other.
    /// </summary>
    bool _ignoreSizeControlChanges;
    /// <summary>
    /// Derives the preset from the size controls. If both sizes are on, an exact preset pair
    /// selects that preset (800 and 600 give index 3) and any other pair selects Custom. One size
    /// on selects Custom, and neither on clears the selection.
    /// </summary>
    private void UpdateResizeKindComboBox() {
      _ignoreSizeControlChanges = true;
      try {
        if (maximumWidthCheckBox.Checked && maximumHeightCheckBox.Checked) {
          int width = ConvertHelper.ToInt32(maximumWidthTextBox.Text.Trim());
          int height = ConvertHelper.ToInt32(maximumHeightTextBox.Text.Trim());
          if (width == 320 && height == 200) {
            resizeKindComboBox.SelectedIndex = 1;
          } else if (width == 640 && height == 480) {
            resizeKindComboBox.SelectedIndex = 2;
          } else if (width == 800 && height == 600) {
            resizeKindComboBox.SelectedIndex = 3;
          } else if (width == 1024 && height == 768) {
            resizeKindComboBox.SelectedIndex = 4;
          } else {
            resizeKindComboBox.SelectedIndex = 0;
          }
        } else if (maximumWidthCheckBox.Checked || maximumHeightCheckBox.Checked) {
          resizeKindComboBox.SelectedIndex = 0;
        } else {
          resizeKindComboBox.SelectedIndex = -1;
        }
      } finally {
        _ignoreSizeControlChanges = false;
      }
    }
    #endregion

    #region Own Form Events

    #region ICopyFileEventsSink2 Members

    /// <summary>
    /// Called by file copy operations; it keeps the UI responsive and always returns true.
    /// </summary>
    public bool OnProgressFolder(DirectoryInfo sourceFolderPath, DirectoryInfo destinationFolderPath) {
      Application.DoEvents();
      return true;
    }

    public bool OnProgressFile(FileInfo sourceFilePath, FileInfo destinationFilePath) {
      Application.DoEvents();
      return true;
    }

    /// <summary>
    /// Shows the name of the file being imported; the byte counts are not used.
    /// </summary>
    public void OnProgress(String sourcePath, String destinationPath, int totalBytes, int bytesCopied) {
      progressControl.StatusMessage = string.Format(Resources.Str_UIAssets_ImportingImage, PathHelper.GetNameWithExtension(sourcePath));
      Application.DoEvents();
    }

    #endregion

    /// <summary>
    /// Logs an error the host reports while Process runs. The handler does not set exceptionOccured
    /// in Process, so such an error alone does not keep the dialog open.
    /// </summary>
    void current_ExceptionOccured(object sender, ExceptionOccuredEventArgs args) {
      progressControl.StatusMessage = Resources.Str_WebProjectForm_ExceptionOccured;
      progressControl.LogError(args.Exception);
      args.RoutingResult = ExceptionOccuredEventArgs.HandlerRoutingResult.HandledDone;
    }

    /// <summary>
    /// The lists are filled and defaults set before any saved state is restored, so restored
    /// selections find their items and saved values override the defaults of 800 by 600 and
    /// ReEncode.
    /// </summary>
    private void ImportImageForm_Load(object sender, EventArgs e) {
      PersistanceHelper.RestoreState(this);
      CenterToParent();

      InitiallyFillLists();
      FillDestinationFormatsComboBox();

      // No file is selected yet at this point, so this hides the preview.
      UpdatePreview();

      maximumWidthTextBox.Text = 800.ToString();
      maximumHeightTextBox.Text = 600.ToString();
      SelectDestinationFormatComboBoxCombo(ImageImportDestinationFormat.ReEncode);

      PersistanceHelper.RestoreState(folderComboBox);
      PersistanceHelper.RestoreState(filesListView);
      PersistanceHelper.RestoreState(displayPreviewCheckBox);
      PersistanceHelper.RestoreState(maximumWidthCheckBox);
      PersistanceHelper.RestoreState(maximumWidthTextBox);
      PersistanceHelper.RestoreState(maximumHeightCheckBox);
      PersistanceHelper.RestoreState(maximumHeightTextBox);
      PersistanceHelper.RestoreState(destinationFormatComboBox);

      existingAlbumListView.Items.Clear();
      WebAssetCategoryCollection assetCategories = Host.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.Image);
      if (assetCategories != null) {
        foreach (WebAssetCategory assetCategory in assetCategories) {
          ListViewItem item = new ListViewItem(assetCategory.Name);
          item.Tag = assetCategory;
          item.ImageKey = "category";
          existingAlbumListView.Items.Add(item);
        }
      }
      // Checking the existing-album option runs its handler, which selects the first album if none
      // is selected. The loop then selects the album whose name matches, ignoring case.
      string importToCategoryName = DBObjectBase.IsNullOrEmpty(_importToCategory) ? string.Empty : _importToCategory.Name;
      if (!string.IsNullOrEmpty(importToCategoryName)) {
        existingAlbumRadioButton.Checked = true;
        foreach (ListViewItem item in existingAlbumListView.Items) {
          if (String.Compare(item.Text, importToCategoryName, true) == 0) {
            item.Selected = true;
            item.EnsureVisible();
            break;
          }
        }
      } else {
        newAlbumRadioButton.Checked = true;
      }

      PersistanceHelper.RestoreState(autoGenerateFileNamesCheckBox);
      PersistanceHelper.RestoreState(postfixTextBox);
      PersistanceHelper.RestoreState(prefixTextBox);
      PersistanceHelper.RestoreState(variableTextBox);

      // Column types for name, size and date are set before the list is filled.
      filesListView.ColumnTypes = new Type[] { typeof(string), typeof(double), typeof(DateTime) };
      folderComboBox.LoadHistory();
      // Runs after the folder combo and its history are restored, so the remembered folder is
      // listed at once.
      FillFileList(true);

      // Syncs the preset combo with the restored size values.
      UpdateResizeKindComboBox();

      // Called directly with null arguments so the columns are sized once before the user resizes
      // anything.
      filesListView_SizeChanged(null, null);
      existingAlbumListView_SizeChanged(null, null);

      UpdateUI();
    }

    /// <summary>
    /// Saves the same controls that Load restores; this also runs when Process closes the dialog
    /// after a successful import.
    /// </summary>
    private void ImportImageForm_FormClosing(object sender, FormClosingEventArgs e) {
      PersistanceHelper.SaveState(this);
      folderComboBox.SaveHistory();

      PersistanceHelper.SaveState(folderComboBox);
      PersistanceHelper.SaveState(filesListView);
      PersistanceHelper.SaveState(displayPreviewCheckBox);
      PersistanceHelper.SaveState(maximumWidthCheckBox);
      PersistanceHelper.SaveState(maximumWidthTextBox);
      PersistanceHelper.SaveState(maximumHeightCheckBox);
      PersistanceHelper.SaveState(maximumHeightTextBox);
      PersistanceHelper.SaveState(destinationFormatComboBox);
      PersistanceHelper.SaveState(autoGenerateFileNamesCheckBox);
      PersistanceHelper.SaveState(postfixTextBox);
      PersistanceHelper.SaveState(prefixTextBox);
      PersistanceHelper.SaveState(variableTextBox);
    }

    /// <summary>
    /// Each keystroke restarts the timer, so the folder is read only once, one hover time after the
    /// last keystroke.
    /// </summary>
    private void folderComboBox_TextUpdate(object sender, EventArgs e) {
      folderTimer.Stop();
      folderTimer.Start();

      UpdateUI();
    }

    /// <summary>
    /// Picking a history entry lists the folder at once; no forced relist is needed.
    /// </summary>
    private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      UpdateUI();
      FillFileList(false);
    }

    /// <summary>
    /// Stopped first so that one pause triggers exactly one listing.
    /// </summary>
    private void folderTimer_Tick(object sender, EventArgs e) {
      folderTimer.Stop();
      FillFileList(false);
    }

    /// <summary>
    /// Shares the width among name, size and date as 65%, 15% and 20%.
    /// </summary>
    private void filesListView_SizeChanged(object sender, EventArgs e) {
      FormHelper.ResizeListViewColumns(filesListView, new double[] { 0.65, 0.15, 0.2 });
    }

    private void filesListView_SelectedIndexChanged(object sender, EventArgs e) {
      UpdatePreview();
      UpdateUI();
    }

    private void displayPreviewCheckBox_CheckedChanged(object sender, EventArgs e) {
      UpdatePreview();
      UpdateUI();
    }

    /// <summary>
    /// Per-item selection events still update the preview, but UpdateUI waits until the loop ends.
    /// </summary>
    private void buttonSelectAll_Click(object sender, EventArgs e) {
      filesListView.BeginUpdate();
      _ignoreUpdateUI = true;
      try {
        foreach (ListViewItem item in filesListView.Items) {
          item.Selected = true;
        }
      } finally {
        filesListView.EndUpdate();
        _ignoreUpdateUI = false;
      }
      UpdateUI();
    }

    private void buttonSelectNone_Click(object sender, EventArgs e) {
      filesListView.BeginUpdate();
      _ignoreUpdateUI = true;
      try {
        foreach (ListViewItem item in filesListView.Items) {
          item.Selected = false;
        }
      } finally {
        filesListView.EndUpdate();
        _ignoreUpdateUI = false;
      }
      UpdateUI();
    }

    /// <summary>
    /// UpdateUI runs first so Enabled reflects the new checkbox state. A width of 10 or less, or
    /// 10000 or more, is replaced by 800; for example, 5 becomes 800 and 11 is kept.
    /// </summary>
    private void maximumWidthCheckBox_CheckedChanged(object sender, EventArgs e) {
      UpdateUI();
      if (maximumWidthTextBox.Enabled) {
        int width = ConvertHelper.ToInt32(maximumWidthTextBox.Text.Trim());
        if (width <= 10 || width >= 10 * 1000) {
          maximumWidthTextBox.Text = 800.ToString();
        }
      }
      UpdateResizeKindComboBox();
    }

    /// <summary>
    /// Same rule as for the width, with 600 as the replacement height.
    /// </summary>
    private void maximumHeightCheckBox_CheckedChanged(object sender, EventArgs e) {
      UpdateUI();
      if (maximumHeightTextBox.Enabled) {
        int height = ConvertHelper.ToInt32(maximumHeightTextBox.Text.Trim());
        if (height <= 10 || height >= 10 * 1000) {
          maximumHeightTextBox.Text = 600.ToString();
        }
      }
      UpdateResizeKindComboBox();
    }

    /// <summary>
    /// Picks the first album when the existing-album option changes and no album is selected yet.
    /// </summary>
    private void existingAlbumRadioButton_CheckedChanged(object sender, EventArgs e) {
      UpdateUI();
      if (existingAlbumListView.Items.Count > 0 && existingAlbumListView.SelectedItems.Count <= 0) {
        existingAlbumListView.Items[0].Selected = true;
      }
    }

    private void newAlbumRadioButton_CheckedChanged(object sender, EventArgs e) {
      UpdateUI();
    }

    private void existingAlbumListView_SelectedIndexChanged(object sender, EventArgs e) {
      UpdateUI();
    }

    /// <summary>
    /// A single column fills almost the whole width.
    /// </summary>
    private void existingAlbumListView_SizeChanged(object sender, EventArgs e) {
      FormHelper.ResizeListViewColumns(existingAlbumListView, new double[] { 0.99 });
    }

    private void autoGenerateFileNamesCheckBox_CheckedChanged(object sender, EventArgs e) {
      UpdateUI();
    }

    private void variableHelpButton_Click(object sender, EventArgs e) {
      Host.Current.MessageBoxShow(this, Resources.Str_UIAssets_ImportImageVariableHelp, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Switches to the processing page and lets it paint before the import blocks the UI thread;
    /// the event is never cancelled.
    /// </summary>
    private void wizardControl_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e) {
      wizardControl.SelectedPage = processingWizardPage;
      Application.DoEvents();
      Process();
    }

    /// <summary>
    /// A chosen folder is always relisted, even if it is the same as before.
    /// </summary>
    private void buttonBrowseFolder_Click(object sender, EventArgs e) {
      using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()) {
        folderBrowserDialog.SelectedPath = folderComboBox.Text;
        folderBrowserDialog.ShowNewFolderButton = false;
        folderBrowserDialog.Description = Resources.Str_UIAssets_PSelectAFolder;
        if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
          folderComboBox.Text = folderBrowserDialog.SelectedPath;
          UpdateUI();
          FillFileList(true);
        }
      }
    }

    private void wizardControl_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e) {
      UpdateUI();
    }

    private void buttonOpenInExplorer_Click(object sender, EventArgs e) {
      Host.Current.ShellExecute(folderComboBox.Text);
    }

    /// <summary>
    /// Relies on exactly one selected item, which the button's enabled state guarantees.
    /// </summary>
    private void buttonOpenImage_Click(object sender, EventArgs e) {
      ListViewItem locListViewItem = filesListView.SelectedItems[0];
      FileInfo imagePath = locListViewItem.Tag as FileInfo;
      Host.Current.ShellExecute(imagePath.FullName);
    }

    /// <summary>
    /// Refreshes enabled states first, so the file opens only when exactly one item is selected.
    /// </summary>
    private void filesListView_DoubleClick(object sender, EventArgs e) {
      UpdateUI();
      if (buttonOpenImage.Enabled) {
        buttonOpenImage.PerformClick();
      }
    }

    private void openImageInExternalViewerToolStripMenuItem_Click(object sender, EventArgs e) {
      UpdateUI();
      if (buttonOpenImage.Enabled) {
        buttonOpenImage.PerformClick();
      }
    }

    /// <summary>
    /// Updates the menu item's enabled state just before the menu appears.
    /// </summary>
    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
      UpdateUI();
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      Host.Current.ExecuteOnlineCommand("ImageImportHints");
    }

    /// <summary>
    /// A forced relist picks up files that changed in the same folder.
    /// </summary>
    private void refreshToolStripMenuItem_Click(object sender, EventArgs e) {
      using (new WaitCursor(this)) {
        FillFileList(true);
      }
    }

    /// <summary>
    /// Applies the preset to the size controls. No selection clears both checkboxes, Custom checks
    /// both and keeps the values, and a preset checks both and writes its width and height.
    /// Checking a box runs its CheckedChanged handler, which calls UpdateResizeKindComboBox, and
    /// that method clears the flag in its finally block.
    /// </summary>
    private void resizeKindComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      if (!_ignoreSizeControlChanges) {
        _ignoreSizeControlChanges = true;
        try {
          if (resizeKindComboBox.SelectedIndex < 0) {
            maximumWidthCheckBox.Checked = false;
            maximumHeightCheckBox.Checked = false;
          } else if (resizeKindComboBox.SelectedIndex == 0) {
            maximumWidthCheckBox.Checked = true;
            maximumHeightCheckBox.Checked = true;
          } else {
            System.Drawing.Point dim = (System.Drawing.Point)resizeKindComboBox.SelectedItem.Tag;

            maximumWidthCheckBox.Checked = true;
            maximumWidthTextBox.Text = dim.X.ToString();
            maximumHeightCheckBox.Checked = true;
            maximumHeightTextBox.Text = dim.Y.ToString();
          }
        } finally {
          _ignoreSizeControlChanges = false;
        }
      }
      UpdateUI();
    }

    /// <summary>
    /// Typing a size re-derives the preset; for example, 1024 with a height of 768 selects Very
    /// large.
    /// </summary>
    private void maximumWidthTextBox_TextChanged(object sender, EventArgs e) {
      if (!_ignoreSizeControlChanges) {
        UpdateResizeKindComboBox();
      }
    }

    private void maximumHeightTextBox_TextChanged(object sender, EventArgs e) {
      if (!_ignoreSizeControlChanges) {
        UpdateResizeKindComboBox();
      }
    }

    #endregion
  }
}
