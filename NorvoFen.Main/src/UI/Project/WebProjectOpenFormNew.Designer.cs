namespace NorvoFen.Main.UI.Project
{
    partial class WebProjectOpenFormNew
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl webProjectsListControl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton CmdBrowse;
        private System.Windows.Forms.ImageList ListViewImageList;
        private System.Windows.Forms.Timer updateUITimer;
        private NorvoFen.RuntimeGui.MiscControls.HistoryComboBox WebProjectPathControl;
        private System.ComponentModel.BackgroundWorker fillListBackgroundWorker;
        private System.Windows.Forms.ImageList imageList1;
        private RuntimeGui.MiscControls.LineUserControl lineUserControl1;

        /// <summary>
        ///  Initializes a new instance of the WebProjectOpenFormNew class.
        /// </summary>
        public WebProjectOpenFormNew()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebProjectOpenFormNew));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.WebProjectPathControl = new NorvoFen.RuntimeGui.MiscControls.HistoryComboBox();
            this.lineUserControl1 = new NorvoFen.RuntimeGui.MiscControls.LineUserControl();
            this.CmdBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.webProjectsListControl = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ListViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.updateUITimer = new System.Windows.Forms.Timer(this.components);
            this.fillListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebProjectPathControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.WebProjectPathControl);
            this.panelControl1.Controls.Add(this.lineUserControl1);
            this.panelControl1.Controls.Add(this.CmdBrowse);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.webProjectsListControl);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // WebProjectPathControl
            // 
            resources.ApplyResources(this.WebProjectPathControl, "WebProjectPathControl");
            this.WebProjectPathControl.ControlValue = "";
            this.WebProjectPathControl.Name = "WebProjectPathControl";
            this.WebProjectPathControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("WebProjectPathControl.Properties.Buttons"))))});
            this.WebProjectPathControl.Properties.DropDownRows = 20;
            this.WebProjectPathControl.SelectedIndexChanged += new System.EventHandler(this.WebProjectPathControl_SelectedIndexChanged);
            this.WebProjectPathControl.EditValueChanged += new System.EventHandler(this.WebProjectPathControl_TextUpdate);
            this.WebProjectPathControl.Enter += new System.EventHandler(this.WebProjectPathControl_Enter);
            this.WebProjectPathControl.Leave += new System.EventHandler(this.WebProjectPathControl_Leave);
            // 
            // lineUserControl1
            // 
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // CmdBrowse
            // 
            resources.ApplyResources(this.CmdBrowse, "CmdBrowse");
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // webProjectsListControl
            // 
            resources.ApplyResources(this.webProjectsListControl, "webProjectsListControl");
            this.webProjectsListControl.AutoCheckSelected = true;
            this.webProjectsListControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.webProjectsListControl.FullRowSelect = true;
            this.webProjectsListControl.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("webProjectsListControl.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("webProjectsListControl.Groups1")))});
            this.webProjectsListControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.webProjectsListControl.HideSelection = false;
            this.webProjectsListControl.LargeImageList = this.imageList1;
            this.webProjectsListControl.MultiSelect = false;
            this.webProjectsListControl.Name = "webProjectsListControl";
            this.webProjectsListControl.SmallImageList = this.ListViewImageList;
            this.webProjectsListControl.UseCompatibleStateImageBehavior = false;
            this.webProjectsListControl.UseTriStateCheckBoxes = false;
            this.webProjectsListControl.SelectedIndexChanged += new System.EventHandler(this.WebProjectsControl_SelectedIndexChanged);
            this.webProjectsListControl.SizeChanged += new System.EventHandler(this.WebProjectsControl_SizeChanged);
            this.webProjectsListControl.DoubleClick += new System.EventHandler(this.WebProjectsControl_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "project");
            this.imageList1.Images.SetKeyName(1, "project-mru");
            // 
            // ListViewImageList
            // 
            this.ListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListViewImageList.ImageStream")));
            this.ListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ListViewImageList.Images.SetKeyName(0, "project");
            this.ListViewImageList.Images.SetKeyName(1, "project-mru");
            // 
            // updateUITimer
            // 
            this.updateUITimer.Interval = 1000;
            this.updateUITimer.Tick += new System.EventHandler(this.updateUITimer_Tick);
            // 
            // fillListBackgroundWorker
            // 
            this.fillListBackgroundWorker.WorkerReportsProgress = true;
            this.fillListBackgroundWorker.WorkerSupportsCancellation = true;
            this.fillListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fillListBackgroundWorker_DoWork);
            this.fillListBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fillListBackgroundWorker_ProgressChanged);
            this.fillListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fillListBackgroundWorker_RunWorkerCompleted);
            // 
            // WebProjectOpenFormNew
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebProjectOpenFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebProjectOpenForm_FormClosing);
            this.Load += new System.EventHandler(this.WebProjectOpenForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebProjectPathControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
