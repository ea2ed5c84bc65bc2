/*
 * Designer layout for the external-edit dialog. It builds a list view with one headerless column
 * and a small image list keyed "image" and "article", plus three action buttons inside a group
 * box. Import is the accept button and "later" is the cancel button.
 */
namespace NorvoFen.Main.UI.Main
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using NorvoFen.RuntimeGui.AdvancedUI;
  using NorvoFen.RuntimeGui.UI;

  public partial class ExternEditRetrieveForm : NorvoFen.RuntimeGui.Code.FormBase
  {
    private Button buttonDiscardChanges;
    private Button buttonReadInLater;
    private Button buttonReadInSelectedElements;
    /// <summary>
    /// Owns the image list, which Dispose releases together with the form.
    /// </summary>
    private IContainer components;
    private ColumnHeader columnHeader1;
    private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl elementsListView;
    private ImageList elementsImageList;
    private GroupBox groupBox1;
    private Label label1;
    private Label label3;
    private Label label4;
    private Label label5;
    private SupportOptionsUserControl supportOptionsControl;
    private SimpleInformationUserControl simpleInformationUserControl1;
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvoFen.Main.UI.Main.ExternEditRetrieveForm));
      this.elementsListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedListViewControl();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.elementsImageList = new System.Windows.Forms.ImageList(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.buttonDiscardChanges = new System.Windows.Forms.Button();
      this.buttonReadInLater = new System.Windows.Forms.Button();
      this.buttonReadInSelectedElements = new System.Windows.Forms.Button();
      this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
      this.simpleInformationUserControl1 = new NorvoFen.RuntimeGui.UI.SimpleInformationUserControl();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // elementsListView
      // 
      this.elementsListView.AccessibleDescription = null;
      this.elementsListView.AccessibleName = null;
      resources.ApplyResources(this.elementsListView, "elementsListView");
      this.elementsListView.AutoCheckSelected = true;
      this.elementsListView.BackgroundImage = null;
      this.elementsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.elementsListView.Font = null;
      this.elementsListView.FullRowSelect = true;
      this.elementsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.elementsListView.HideSelection = false;
      this.elementsListView.Name = "elementsListView";
      this.elementsListView.SmallImageList = this.elementsImageList;
      this.elementsListView.UseCompatibleStateImageBehavior = false;
      this.elementsListView.UseTriStateCheckBoxes = false;
      this.elementsListView.View = System.Windows.Forms.View.Details;
      this.elementsListView.SelectedIndexChanged += new System.EventHandler(this.elementsListView_SelectedIndexChanged);
      this.elementsListView.SizeChanged += new System.EventHandler(this.elementsListView_SizeChanged);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // elementsImageList
      // 
      this.elementsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("elementsImageList.ImageStream")));
      this.elementsImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.elementsImageList.Images.SetKeyName(0, "image");
      this.elementsImageList.Images.SetKeyName(1, "article");
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.buttonDiscardChanges);
      this.groupBox1.Controls.Add(this.buttonReadInLater);
      this.groupBox1.Controls.Add(this.buttonReadInSelectedElements);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // label5
      // 
      this.label5.AccessibleDescription = null;
      this.label5.AccessibleName = null;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Font = null;
      this.label5.Name = "label5";
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // buttonDiscardChanges
      // 
      this.buttonDiscardChanges.AccessibleDescription = null;
      this.buttonDiscardChanges.AccessibleName = null;
      resources.ApplyResources(this.buttonDiscardChanges, "buttonDiscardChanges");
      this.buttonDiscardChanges.BackgroundImage = null;
      this.buttonDiscardChanges.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonDiscardChanges.Font = null;
      this.buttonDiscardChanges.Name = "buttonDiscardChanges";
      this.buttonDiscardChanges.UseVisualStyleBackColor = true;
      this.buttonDiscardChanges.Click += new System.EventHandler(this.buttonDiscardChanges_Click);
      // 
      // buttonReadInLater
      // 
      this.buttonReadInLater.AccessibleDescription = null;
      this.buttonReadInLater.AccessibleName = null;
      resources.ApplyResources(this.buttonReadInLater, "buttonReadInLater");
      this.buttonReadInLater.BackgroundImage = null;
      this.buttonReadInLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonReadInLater.Font = null;
      this.buttonReadInLater.Name = "buttonReadInLater";
      this.buttonReadInLater.UseVisualStyleBackColor = true;
      this.buttonReadInLater.Click += new System.EventHandler(this.buttonReadInLater_Click);
      // 
      // buttonReadInSelectedElements
      // 
      this.buttonReadInSelectedElements.AccessibleDescription = null;
      this.buttonReadInSelectedElements.AccessibleName = null;
      resources.ApplyResources(this.buttonReadInSelectedElements, "buttonReadInSelectedElements");
      this.buttonReadInSelectedElements.BackgroundImage = null;
      this.buttonReadInSelectedElements.DialogResult = System.Windows.Forms.DialogResult.None;
      this.buttonReadInSelectedElements.Name = "buttonReadInSelectedElements";
      this.buttonReadInSelectedElements.UseVisualStyleBackColor = true;
      this.buttonReadInSelectedElements.Click += new System.EventHandler(this.buttonReadInSelectedElements_Click);
      // 
      // supportOptionsControl
      // 
      this.supportOptionsControl.AccessibleDescription = null;
      this.supportOptionsControl.AccessibleName = null;
      resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
      this.supportOptionsControl.BackgroundImage = null;
      this.supportOptionsControl.Font = null;
      this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
      this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
      this.supportOptionsControl.Name = "supportOptionsControl";
      this.supportOptionsControl.TabStop = false;
      // 
      // simpleInformationUserControl1
      // 
      this.simpleInformationUserControl1.AccessibleDescription = null;
      this.simpleInformationUserControl1.AccessibleName = null;
      resources.ApplyResources(this.simpleInformationUserControl1, "simpleInformationUserControl1");
      this.simpleInformationUserControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.simpleInformationUserControl1.BackgroundImage = null;
      this.simpleInformationUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
      this.simpleInformationUserControl1.Font = null;
      this.simpleInformationUserControl1.MinimumSize = new System.Drawing.Size(167, 24);
      this.simpleInformationUserControl1.Name = "simpleInformationUserControl1";
      // 
      // ExternEditRetrieveForm
      // 
      this.AcceptButton = this.buttonReadInSelectedElements;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackgroundImage = null;
      this.CancelButton = this.buttonReadInLater;
      this.Controls.Add(this.simpleInformationUserControl1);
      this.Controls.Add(this.supportOptionsControl);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.elementsListView);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExternEditRetrieveForm";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.ExternEditRetrieveForm_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExternEditRetrieveForm_FormClosing);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
