namespace NorvoFen.Main.UI.Assets.Images.Other
{
    partial class ShowImageAssetUsageForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowImageAssetUsageForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.elementsGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.elementsGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.elementGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonGoto = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.elementsGridControl);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // elementsGridControl
            // 
            resources.ApplyResources(this.elementsGridControl, "elementsGridControl");
            this.elementsGridControl.MainView = this.elementsGridView;
            this.elementsGridControl.Name = "elementsGridControl";
            this.elementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.elementsGridView});
            // 
            // elementsGridView
            // 
            this.elementsGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.Empty.Font")));
            this.elementsGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.EvenRow.Font")));
            this.elementsGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.FocusedCell.Font")));
            this.elementsGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.FocusedRow.Font")));
            this.elementsGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.GroupPanel.Font")));
            this.elementsGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.GroupRow.Font")));
            this.elementsGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.HeaderPanel.Font")));
            this.elementsGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.OddRow.Font")));
            this.elementsGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.Row.Font")));
            this.elementsGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.SelectedRow.Font")));
            this.elementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pageGridColumn,
            this.elementGridColumn});
            this.elementsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.elementsGridView.GridControl = this.elementsGridControl;
            this.elementsGridView.Name = "elementsGridView";
            this.elementsGridView.OptionsBehavior.Editable = false;
            this.elementsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.elementsGridView.OptionsCustomization.AllowFilter = false;
            this.elementsGridView.OptionsCustomization.AllowGroup = false;
            this.elementsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.elementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.elementsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.elementsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.elementsGridView.OptionsView.ShowGroupPanel = false;
            this.elementsGridView.OptionsView.ShowHorzLines = false;
            this.elementsGridView.OptionsView.ShowIndicator = false;
            this.elementsGridView.OptionsView.ShowVertLines = false;
            this.elementsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.elementsGridView_SelectionChanged);
            this.elementsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.elementsGridView_FocusedRowChanged);
            this.elementsGridView.DoubleClick += new System.EventHandler(this.elementListView_DoubleClick);
            // 
            // pageGridColumn
            // 
            resources.ApplyResources(this.pageGridColumn, "pageGridColumn");
            this.pageGridColumn.FieldName = "PageName";
            this.pageGridColumn.Name = "pageGridColumn";
            // 
            // elementGridColumn
            // 
            resources.ApplyResources(this.elementGridColumn, "elementGridColumn");
            this.elementGridColumn.FieldName = "PageItemName";
            this.elementGridColumn.Name = "elementGridColumn";
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonGoto.Appearance.Font")));
            this.buttonGoto.Appearance.Options.UseFont = true;
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonGoto);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // ShowImageAssetUsageForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ShowImageAssetUsageForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowImageAssetUsageForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowImageAssetUsageForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowImageAssetUsageForm_Load);
            this.Shown += new System.EventHandler(this.ShowImageAssetUsageForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonGoto;
        private SolsaRel.Skinning.CustomGrid.MyGridControl elementsGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView elementsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn elementGridColumn;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
