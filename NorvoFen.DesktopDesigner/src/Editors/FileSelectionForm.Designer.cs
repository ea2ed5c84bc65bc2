namespace NorvoFen.DesktopDesigner.UI.Editors
{
    partial class FileSelectionForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.CheckEdit stockFileRadioButton;
        private DevExpress.XtraEditors.CheckEdit fileAssetRadioButton;
        private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl stockFilesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private FileEnterUserControl ownFileControl;
        private DevExpress.XtraEditors.SimpleButton buttonNoFile;
        private DevExpress.XtraEditors.SimpleButton buttonOpenExternally;
        private System.Windows.Forms.ImageList stockFilesImageList;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private NorvoFen.RuntimeGui.MiscControls.LineUserControl lineUserControl1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelectionForm));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.stockFileRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.fileAssetRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.ownFileControl = new FileEnterUserControl();
            this.stockFilesListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.components = new System.ComponentModel.Container();
            this.stockFilesImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonNoFile = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOpenExternally = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lineUserControl1 = new NorvoFen.RuntimeGui.MiscControls.LineUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.stockFileRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileAssetRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // stockFileRadioButton
            // 
            resources.ApplyResources(this.stockFileRadioButton, "stockFileRadioButton");
            this.stockFileRadioButton.Name = "stockFileRadioButton";
            this.stockFileRadioButton.Properties.AutoWidth = true;
            this.stockFileRadioButton.Properties.Caption = resources.GetString("stockFileRadioButton.Properties.Caption");
            this.stockFileRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.stockFileRadioButton.Properties.RadioGroupIndex = 1;
            this.stockFileRadioButton.CheckedChanged += new System.EventHandler(this.stockFileRadioButton_CheckedChanged);
            // 
            // fileAssetRadioButton
            // 
            resources.ApplyResources(this.fileAssetRadioButton, "fileAssetRadioButton");
            this.fileAssetRadioButton.Name = "fileAssetRadioButton";
            this.fileAssetRadioButton.Properties.AutoWidth = true;
            this.fileAssetRadioButton.Properties.Caption = resources.GetString("fileAssetRadioButton.Properties.Caption");
            this.fileAssetRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.fileAssetRadioButton.Properties.RadioGroupIndex = 1;
            this.fileAssetRadioButton.TabStop = false;
            this.fileAssetRadioButton.CheckedChanged += new System.EventHandler(this.fileAssetRadioButton_CheckedChanged);
            // 
            // ownFileControl
            // 
            resources.ApplyResources(this.ownFileControl, "ownFileControl");
            this.ownFileControl.FileObjectID = null;
            this.ownFileControl.IsModified = false;
            this.ownFileControl.Name = "ownFileControl";
            this.ownFileControl.ValueChanged += new System.EventHandler(this.ownFileControl_ValueChanged);
            // 
            // stockFilesListView
            // 
            resources.ApplyResources(this.stockFilesListView, "stockFilesListView");
            this.stockFilesListView.AutoCheckSelected = true;
            this.stockFilesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.stockFilesListView.ColumnTypes = null;
            this.stockFilesListView.FullRowSelect = true;
            this.stockFilesListView.HideSelection = false;
            this.stockFilesListView.MultiSelect = false;
            this.stockFilesListView.Name = "stockFilesListView";
            this.stockFilesListView.ShowItemToolTips = true;
            this.stockFilesListView.SmallImageList = this.stockFilesImageList;
            this.stockFilesListView.UseCompatibleStateImageBehavior = false;
            this.stockFilesListView.UseTriStateCheckBoxes = false;
            this.stockFilesListView.View = System.Windows.Forms.View.Details;
            this.stockFilesListView.SelectedIndexChanged += new System.EventHandler(this.stockFilesListView_SelectedIndexChanged);
            this.stockFilesListView.SizeChanged += new System.EventHandler(this.stockFilesListView_SizeChanged);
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
            // stockFilesImageList
            // 
            this.stockFilesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stockFilesImageList.ImageStream")));
            this.stockFilesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.stockFilesImageList.Images.SetKeyName(0, "file");
            this.stockFilesImageList.Images.SetKeyName(1, "file_notfound");
            this.stockFilesImageList.Images.SetKeyName(2, "file_dyn");
            // 
            // buttonNoFile
            // 
            resources.ApplyResources(this.buttonNoFile, "buttonNoFile");
            this.buttonNoFile.Name = "buttonNoFile";
            this.buttonNoFile.Click += new System.EventHandler(this.buttonNoFile_Click);
            // 
            // buttonOpenExternally
            // 
            resources.ApplyResources(this.buttonOpenExternally, "buttonOpenExternally");
            this.buttonOpenExternally.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonOpenExternally.Name = "buttonOpenExternally";
            this.buttonOpenExternally.Click += new System.EventHandler(this.buttonOpenExternally_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.ownFileControl);
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.stockFilesListView);
            this.panelControl1.Controls.Add(this.fileAssetRadioButton);
            this.panelControl1.Controls.Add(this.buttonOpenExternally);
            this.panelControl1.Controls.Add(this.stockFileRadioButton);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.buttonNoFile);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // FileSelectionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FileSelectionForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.FileSelectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stockFileRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileAssetRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
