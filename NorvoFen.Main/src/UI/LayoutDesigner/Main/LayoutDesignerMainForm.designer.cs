using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    partial class LayoutDesignerMainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDesignerMainForm));
            this.previewSplitContainer = new SolsaRel.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.simpleEditor = new Editors.Simple.SimpleEditor();
            this.fullEditor = new Editors.Full.FullEditor();
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.WebBrowserUserControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.buttonSimpleOrFull = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeleteLayout = new DevExpress.XtraBars.BarButtonItem();
            this.formTopPanel1 = new SolsaRel.Skinning.CustomForm.FormTopPanel();
            this.layoutsListView = new SolsaRel.Specialized.NewWebsiteWizard.LayoutTopSelectionControl();
            this.variantsControl = new SolsaRel.Specialized.LayoutDesigner.VariantHorizontalSelectionControl();
            this.changeLayoutHyperlink = new SolsaRel.Skinning.CustomHyperLinkEdit.MyBoldColoredHyperLinkEdit();
            this.variantsRightClickPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.previewSplitContainer)).BeginInit();
            this.previewSplitContainer.Panel1.SuspendLayout();
            this.previewSplitContainer.Panel2.SuspendLayout();
            this.previewSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.formTopPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changeLayoutHyperlink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variantsRightClickPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // previewSplitContainer
            // 
            this.previewSplitContainer.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            resources.ApplyResources(this.previewSplitContainer, "previewSplitContainer");
            this.previewSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.previewSplitContainer.Name = "previewSplitContainer";
            // 
            // previewSplitContainer.Panel1
            // 
            this.previewSplitContainer.Panel1.Controls.Add(this.simpleEditor);
            this.previewSplitContainer.Panel1.Controls.Add(this.fullEditor);
            resources.ApplyResources(this.previewSplitContainer.Panel1, "previewSplitContainer.Panel1");
            // 
            // previewSplitContainer.Panel2
            // 
            this.previewSplitContainer.Panel2.Controls.Add(this.previewControl);
            resources.ApplyResources(this.previewSplitContainer.Panel2, "previewSplitContainer.Panel2");
            // 
            // simpleEditor
            // 
            this.simpleEditor.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleEditor.Appearance.Font")));
            this.simpleEditor.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleEditor, "simpleEditor");
            this.simpleEditor.Name = "simpleEditor";
            // 
            // fullEditor
            // 
            this.fullEditor.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fullEditor.Appearance.Font")));
            this.fullEditor.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.fullEditor, "fullEditor");
            this.fullEditor.Name = "fullEditor";
            // 
            // previewControl
            // 
            this.previewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previewControl.Appearance.Font")));
            this.previewControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Name = "previewControl";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.previewSplitContainer);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonSimpleOrFull
            // 
            resources.ApplyResources(this.buttonSimpleOrFull, "buttonSimpleOrFull");
            this.buttonSimpleOrFull.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSimpleOrFull.Appearance.Font")));
            this.buttonSimpleOrFull.Appearance.Options.UseFont = true;
            this.buttonSimpleOrFull.Name = "buttonSimpleOrFull";
            this.buttonSimpleOrFull.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonSimpleOrFull);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.formBottomPanel1_MouseClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.buttonDeleteLayout});
            this.barManager.MaxItemId = 5;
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
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // buttonDeleteLayout
            // 
            resources.ApplyResources(this.buttonDeleteLayout, "buttonDeleteLayout");
            this.buttonDeleteLayout.Id = 4;
            this.buttonDeleteLayout.Name = "buttonDeleteLayout";
            this.buttonDeleteLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeleteLayout_ItemClick);
            // 
            // formTopPanel1
            // 
            this.formTopPanel1.Controls.Add(this.layoutsListView);
            this.formTopPanel1.Controls.Add(this.variantsControl);
            this.formTopPanel1.Controls.Add(this.changeLayoutHyperlink);
            resources.ApplyResources(this.formTopPanel1, "formTopPanel1");
            this.formTopPanel1.Name = "formTopPanel1";
            // 
            // layoutsListView
            // 
            resources.ApplyResources(this.layoutsListView, "layoutsListView");
            this.layoutsListView.BackColor = System.Drawing.Color.FromArgb(211, 212, 215);
            this.layoutsListView.MaximumSize = new System.Drawing.Size(8912, 131);
            this.layoutsListView.MinimumSize = new System.Drawing.Size(161, 131);
            this.layoutsListView.Name = "layoutsListView";
            // 
            // variantsControl
            // 
            resources.ApplyResources(this.variantsControl, "variantsControl");
            this.variantsControl.MaximumSize = new System.Drawing.Size(16384, 38);
            this.variantsControl.MinimumSize = new System.Drawing.Size(47, 38);
            this.variantsControl.Name = "variantsControl";
            this.variantsControl.ShowAddIcon = true;
            // 
            // changeLayoutHyperlink
            // 
            this.changeLayoutHyperlink.AllowAutoWidth = false;
            this.changeLayoutHyperlink.CausesValidation = false;
            resources.ApplyResources(this.changeLayoutHyperlink, "changeLayoutHyperlink");
            this.changeLayoutHyperlink.MenuManager = this.barManager;
            this.changeLayoutHyperlink.Name = "changeLayoutHyperlink";
            this.changeLayoutHyperlink.Properties.AllowFocused = false;
            this.changeLayoutHyperlink.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("changeLayoutHyperlink.Properties.Appearance.BackColor")));
            this.changeLayoutHyperlink.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("changeLayoutHyperlink.Properties.Appearance.Font")));
            this.changeLayoutHyperlink.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("changeLayoutHyperlink.Properties.Appearance.ForeColor")));
            this.changeLayoutHyperlink.Properties.Appearance.Options.UseBackColor = true;
            this.changeLayoutHyperlink.Properties.Appearance.Options.UseFont = true;
            this.changeLayoutHyperlink.Properties.Appearance.Options.UseForeColor = true;
            this.changeLayoutHyperlink.Properties.Appearance.Options.UseTextOptions = true;
            this.changeLayoutHyperlink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.changeLayoutHyperlink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.changeLayoutHyperlink.Properties.ReadOnly = true;
            // 
            // variantsRightClickPopupMenu
            // 
            this.variantsRightClickPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeleteLayout)});
            this.variantsRightClickPopupMenu.Manager = this.barManager;
            this.variantsRightClickPopupMenu.Name = "variantsRightClickPopupMenu";
            // 
            // LayoutDesignerMainForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LayoutDesignerMainForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formTopPanel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "LayoutDesignerMainForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesignerMainForm_FormClosing);
            this.Load += new System.EventHandler(this.DesignerMainForm_Load);
            this.previewSplitContainer.Panel1.ResumeLayout(false);
            this.previewSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewSplitContainer)).EndInit();
            this.previewSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.formTopPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.changeLayoutHyperlink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variantsRightClickPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private RuntimeGui.MiscControls.WebBrowserUserControl previewControl;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomSplitContainer.MySimpleSplitContainerControl previewSplitContainer;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSimpleOrFull;
        private Editors.Simple.SimpleEditor simpleEditor;
        private Editors.Full.FullEditor fullEditor;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private SolsaRel.Skinning.CustomForm.FormTopPanel formTopPanel1;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyBoldColoredHyperLinkEdit changeLayoutHyperlink;
        private SolsaRel.Specialized.LayoutDesigner.VariantHorizontalSelectionControl variantsControl;
        private SolsaRel.Specialized.NewWebsiteWizard.LayoutTopSelectionControl layoutsListView;
        private BarButtonItem buttonDeleteLayout;
        private PopupMenu variantsRightClickPopupMenu;
    }
}
