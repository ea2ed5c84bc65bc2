using NorvoFen.RuntimeGui.Code;

namespace NorvoFen.Main.UI.Assets.Files
{
    partial class ImportFileForm
      : FormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Wizard wizardControl;
        private DevComponents.DotNetBar.WizardPage folderWizardPage;
        private System.Windows.Forms.CheckBox linkDynamicallyCheckBox;
        private System.Windows.Forms.Button buttonSelectNone;
        private System.Windows.Forms.Button buttonSelectAll;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl filesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox folderComboBox;
        private System.Windows.Forms.Button buttonBrowseFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.WizardPage processingWizardPage;
        private NorvoFen.RuntimeGui.UI.WizardProgressUserControl progressControl;
        private System.Windows.Forms.Timer folderTimer;
        private System.Windows.Forms.ImageList filesImageList;
        private System.Windows.Forms.Button buttonOpenInExplorer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openFileInExternalViewerToolStripMenuItem;
        private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
        private System.Windows.Forms.Button buttonRefresh;
        private NorvoFen.RuntimeGui.UI.SimpleInformationUserControl simpleInformationUserControl1;

        #region private methods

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileForm));
            this.wizardControl = new DevComponents.DotNetBar.Wizard();
            this.folderWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.simpleInformationUserControl1 = new NorvoFen.RuntimeGui.UI.SimpleInformationUserControl();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonOpenInExplorer = new System.Windows.Forms.Button();
            this.linkDynamicallyCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonSelectNone = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.filesListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileInExternalViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filesImageList = new System.Windows.Forms.ImageList(this.components);
            this.folderComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
            this.buttonBrowseFolder = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.processingWizardPage = new DevComponents.DotNetBar.WizardPage();
            this.progressControl = new NorvoFen.RuntimeGui.UI.WizardProgressUserControl();
            this.folderTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            this.wizardControl.SuspendLayout();
            this.folderWizardPage.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.processingWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.ButtonHeight = 26;
            this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.FinishButtonAlwaysVisible = true;
            this.wizardControl.FinishButtonTabIndex = 3;
            // 
            // wizardControl.FooterStyle
            // 
            this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
            this.wizardControl.FooterStyle.BorderBottomWidth = 1;
            this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderLeftWidth = 1;
            this.wizardControl.FooterStyle.BorderRightWidth = 1;
            this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderTopWidth = 1;
            this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.HeaderImage")));
            this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 48);
            // 
            // wizardControl.HeaderStyle
            // 
            this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
            this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
            this.wizardControl.HeaderStyle.BorderRightWidth = 1;
            this.wizardControl.HeaderStyle.BorderTopWidth = 1;
            this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl.HelpButtonVisible = false;
            this.wizardControl.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.folderWizardPage,
            this.processingWizardPage});
            this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
            this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            // 
            // folderWizardPage
            // 
            this.folderWizardPage.AntiAlias = false;
            this.folderWizardPage.Controls.Add(this.simpleInformationUserControl1);
            this.folderWizardPage.Controls.Add(this.buttonOpenFile);
            this.folderWizardPage.Controls.Add(this.buttonRefresh);
            this.folderWizardPage.Controls.Add(this.buttonOpenInExplorer);
            this.folderWizardPage.Controls.Add(this.linkDynamicallyCheckBox);
            this.folderWizardPage.Controls.Add(this.buttonSelectNone);
            this.folderWizardPage.Controls.Add(this.buttonSelectAll);
            this.folderWizardPage.Controls.Add(this.filesListView);
            this.folderWizardPage.Controls.Add(this.folderComboBox);
            this.folderWizardPage.Controls.Add(this.buttonBrowseFolder);
            this.folderWizardPage.Controls.Add(this.label4);
            resources.ApplyResources(this.folderWizardPage, "folderWizardPage");
            this.folderWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.folderWizardPage.Name = "folderWizardPage";
            this.folderWizardPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            // 
            // simpleInformationUserControl1
            // 
            resources.ApplyResources(this.simpleInformationUserControl1, "simpleInformationUserControl1");
            this.simpleInformationUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.simpleInformationUserControl1.MinimumSize = new System.Drawing.Size(167, 24);
            this.simpleInformationUserControl1.Name = "simpleInformationUserControl1";
            // 
            // buttonOpenFile
            // 
            resources.ApplyResources(this.buttonOpenFile, "buttonOpenFile");
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.toolTip1.SetToolTip(this.buttonOpenFile, resources.GetString("buttonOpenFile.ToolTip"));
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.toolTip1.SetToolTip(this.buttonRefresh, resources.GetString("buttonRefresh.ToolTip"));
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonOpenInExplorer
            // 
            resources.ApplyResources(this.buttonOpenInExplorer, "buttonOpenInExplorer");
            this.buttonOpenInExplorer.Name = "buttonOpenInExplorer";
            this.toolTip1.SetToolTip(this.buttonOpenInExplorer, resources.GetString("buttonOpenInExplorer.ToolTip"));
            this.buttonOpenInExplorer.UseVisualStyleBackColor = true;
            this.buttonOpenInExplorer.Click += new System.EventHandler(this.buttonOpenInExplorer_Click);
            // 
            // linkDynamicallyCheckBox
            // 
            resources.ApplyResources(this.linkDynamicallyCheckBox, "linkDynamicallyCheckBox");
            this.linkDynamicallyCheckBox.Name = "linkDynamicallyCheckBox";
            this.linkDynamicallyCheckBox.UseVisualStyleBackColor = true;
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
            this.filesListView.SmallImageList = this.filesImageList;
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
            this.openFileInExternalViewerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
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
            // buttonBrowseFolder
            // 
            resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // processingWizardPage
            // 
            this.processingWizardPage.AntiAlias = false;
            this.processingWizardPage.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.processingWizardPage.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.processingWizardPage.Controls.Add(this.progressControl);
            this.processingWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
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
            // ImportFileForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.wizardControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportFileForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ImportFileForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportFileForm_FormClosing);
            this.wizardControl.ResumeLayout(false);
            this.folderWizardPage.ResumeLayout(false);
            this.folderWizardPage.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.processingWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
