#pragma warning disable 1591
namespace NorvoFen.Main.UI.PlugIns {
  partial class PlugInManageForm : NorvoFen.RuntimeGui.BaseControls.DevExpressXtraFormBase {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlugInManageForm));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.plugInsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
      this.buttonDocumentation = new DevExpress.XtraEditors.SimpleButton();
      this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
      this.simpleInformationUserControl1 = new NorvoFen.RuntimeGui.MiscControls.SimpleInformationUserControl();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "plugin");
      this.imageList1.Images.SetKeyName(1, "documentation");
      // 
      // plugInsListView
      // 
      resources.ApplyResources(this.plugInsListView, "plugInsListView");
      this.plugInsListView.AutoCheckSelected = true;
      this.plugInsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1});
      this.plugInsListView.ColumnTypes = null;
      this.plugInsListView.FullRowSelect = true;
      this.plugInsListView.HideSelection = false;
      this.plugInsListView.MultiSelect = false;
      this.plugInsListView.Name = "plugInsListView";
      this.plugInsListView.ShowItemToolTips = true;
      this.plugInsListView.SmallImageList = this.imageList1;
      this.plugInsListView.UseCompatibleStateImageBehavior = false;
      this.plugInsListView.UseTriStateCheckBoxes = false;
      this.plugInsListView.View = System.Windows.Forms.View.Details;
      this.plugInsListView.SelectedIndexChanged += new System.EventHandler(this.plugInsListView_SelectedIndexChanged);
      this.plugInsListView.DoubleClick += new System.EventHandler(this.plugInsListView_DoubleClick);
      this.plugInsListView.SizeChanged += new System.EventHandler(this.plugInsListView_SizeChanged);
      // 
      // columnHeader6
      // 
      resources.ApplyResources(this.columnHeader6, "columnHeader6");
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonClose.Name = "buttonClose";
      // 
      // buttonDocumentation
      // 
      resources.ApplyResources(this.buttonDocumentation, "buttonDocumentation");
      this.buttonDocumentation.Name = "buttonDocumentation";
      this.buttonDocumentation.Click += new System.EventHandler(this.buttonDocumentation_Click);
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.simpleInformationUserControl1);
      this.groupBox1.Controls.Add(this.plugInsListView);
      this.groupBox1.Controls.Add(this.buttonDocumentation);
      this.groupBox1.Name = "groupBox1";
      // 
      // simpleInformationUserControl1
      // 
      resources.ApplyResources(this.simpleInformationUserControl1, "simpleInformationUserControl1");
      this.simpleInformationUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
      this.simpleInformationUserControl1.MinimumSize = new System.Drawing.Size(167, 24);
      this.simpleInformationUserControl1.Name = "simpleInformationUserControl1";
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.groupBox1);
      this.panelControl1.Controls.Add(this.buttonClose);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // PlugInManageForm
      // 
      this.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AcceptButton = this.buttonClose;
      this.CancelButton = this.buttonClose;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.panelControl1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PlugInManageForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Load += new System.EventHandler(this.PlugInManageForm_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlugInManageForm_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ImageList imageList1;
    private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl plugInsListView;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private DevExpress.XtraEditors.SimpleButton buttonClose;
    private DevExpress.XtraEditors.SimpleButton buttonDocumentation;
    private DevExpress.XtraEditors.GroupControl groupBox1;
    private NorvoFen.RuntimeGui.MiscControls.SimpleInformationUserControl simpleInformationUserControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
  }
}
#pragma warning restore 1591
