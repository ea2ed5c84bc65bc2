namespace NorvoFen.Main.UI.Assets.Images.Other
{
    partial class CheckOrphanedImageAssetsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckOrphanedImageAssetsForm));
            this.imagesGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            this.imagesGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            this.folderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonRescan = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAll = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOpen = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagesGridControl
            // 
            resources.ApplyResources(this.imagesGridControl, "imagesGridControl");
            this.imagesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("imagesGridControl.EmbeddedNavigator.AccessibleDescription");
            this.imagesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("imagesGridControl.EmbeddedNavigator.AccessibleName");
            this.imagesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("imagesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.imagesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("imagesGridControl.EmbeddedNavigator.Anchor")));
            this.imagesGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imagesGridControl.EmbeddedNavigator.BackgroundImage")));
            this.imagesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("imagesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.imagesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("imagesGridControl.EmbeddedNavigator.ImeMode")));
            this.imagesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("imagesGridControl.EmbeddedNavigator.TextLocation")));
            this.imagesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("imagesGridControl.EmbeddedNavigator.ToolTip");
            this.imagesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("imagesGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.imagesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("imagesGridControl.EmbeddedNavigator.ToolTipTitle");
            this.imagesGridControl.MainView = this.imagesGridView;
            this.imagesGridControl.Name = "imagesGridControl";
            this.imagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.imagesGridView});
            // 
            // imagesGridView
            // 
            this.imagesGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.Empty.Font")));
            this.imagesGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.Empty.GradientMode")));
            this.imagesGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.Empty.Image")));
            this.imagesGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.EvenRow.Font")));
            this.imagesGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.EvenRow.GradientMode")));
            this.imagesGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.EvenRow.Image")));
            this.imagesGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.FocusedCell.Font")));
            this.imagesGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.FocusedCell.GradientMode")));
            this.imagesGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.FocusedCell.Image")));
            this.imagesGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.FocusedRow.Font")));
            this.imagesGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.FocusedRow.GradientMode")));
            this.imagesGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.FocusedRow.Image")));
            this.imagesGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.GroupPanel.Font")));
            this.imagesGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.GroupPanel.GradientMode")));
            this.imagesGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.GroupPanel.Image")));
            this.imagesGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.GroupRow.Font")));
            this.imagesGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.GroupRow.GradientMode")));
            this.imagesGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.GroupRow.Image")));
            this.imagesGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.HeaderPanel.Font")));
            this.imagesGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.HeaderPanel.GradientMode")));
            this.imagesGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.HeaderPanel.Image")));
            this.imagesGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.OddRow.Font")));
            this.imagesGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.OddRow.GradientMode")));
            this.imagesGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.OddRow.Image")));
            this.imagesGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.Row.Font")));
            this.imagesGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.Row.GradientMode")));
            this.imagesGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.Row.Image")));
            this.imagesGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("imagesGridView.Appearance.SelectedRow.Font")));
            this.imagesGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("imagesGridView.Appearance.SelectedRow.GradientMode")));
            this.imagesGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("imagesGridView.Appearance.SelectedRow.Image")));
            resources.ApplyResources(this.imagesGridView, "imagesGridView");
            this.imagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.folderGridColumn,
            this.nameGridColumn,
            this.sizeGridColumn,
            this.modifiedAtGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
            this.imagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.imagesGridView.GridControl = this.imagesGridControl;
            this.imagesGridView.Name = "imagesGridView";
            this.imagesGridView.OptionsBehavior.Editable = false;
            this.imagesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.imagesGridView.OptionsCustomization.AllowFilter = false;
            this.imagesGridView.OptionsCustomization.AllowGroup = false;
            this.imagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.imagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.imagesGridView.OptionsSelection.MultiSelect = true;
            this.imagesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.imagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.imagesGridView.OptionsView.ShowGroupPanel = false;
            this.imagesGridView.OptionsView.ShowHorzLines = false;
            this.imagesGridView.OptionsView.ShowIndicator = false;
            this.imagesGridView.OptionsView.ShowVertLines = false;
            this.imagesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.imagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.imagesGridView_SelectionChanged);
            this.imagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.imagesGridView_FocusedRowChanged);
            this.imagesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.imagesGridView_CustomColumnSort);
            this.imagesGridView.DoubleClick += new System.EventHandler(this.imageListView_DoubleClick);
            // 
            // folderGridColumn
            // 
            resources.ApplyResources(this.folderGridColumn, "folderGridColumn");
            this.folderGridColumn.FieldName = "VisualPath";
            this.folderGridColumn.Name = "folderGridColumn";
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            // 
            // sizeGridColumn
            // 
            this.sizeGridColumn.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sizeGridColumn.AppearanceCell.GradientMode")));
            this.sizeGridColumn.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("sizeGridColumn.AppearanceCell.Image")));
            this.sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sizeGridColumn.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sizeGridColumn.AppearanceHeader.GradientMode")));
            this.sizeGridColumn.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("sizeGridColumn.AppearanceHeader.Image")));
            this.sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.sizeGridColumn, "sizeGridColumn");
            this.sizeGridColumn.FieldName = "PrintableFileSize";
            this.sizeGridColumn.MinWidth = 10;
            this.sizeGridColumn.Name = "sizeGridColumn";
            this.sizeGridColumn.OptionsColumn.AllowSize = false;
            this.sizeGridColumn.OptionsColumn.FixedWidth = true;
            this.sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // modifiedAtGridColumn
            // 
            resources.ApplyResources(this.modifiedAtGridColumn, "modifiedAtGridColumn");
            this.modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
            this.modifiedAtGridColumn.MinWidth = 10;
            this.modifiedAtGridColumn.Name = "modifiedAtGridColumn";
            this.modifiedAtGridColumn.OptionsColumn.AllowSize = false;
            this.modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
            this.modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // nonVisibleFileExists
            // 
            resources.ApplyResources(this.nonVisibleFileExists, "nonVisibleFileExists");
            this.nonVisibleFileExists.FieldName = "FileExists";
            this.nonVisibleFileExists.Name = "nonVisibleFileExists";
            // 
            // nonVisibleSizeNumeric
            // 
            resources.ApplyResources(this.nonVisibleSizeNumeric, "nonVisibleSizeNumeric");
            this.nonVisibleSizeNumeric.FieldName = "FileSize";
            this.nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
            // 
            // nonVisibleFileChangeDate
            // 
            resources.ApplyResources(this.nonVisibleFileChangeDate, "nonVisibleFileChangeDate");
            this.nonVisibleFileChangeDate.FieldName = "FileChangeDate";
            this.nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
            // 
            // buttonRescan
            // 
            resources.ApplyResources(this.buttonRescan, "buttonRescan");
            this.buttonRescan.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRescan.Appearance.Font")));
            this.buttonRescan.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonRescan.Appearance.GradientMode")));
            this.buttonRescan.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonRescan.Appearance.Image")));
            this.buttonRescan.Appearance.Options.UseFont = true;
            this.buttonRescan.Name = "buttonRescan";
            this.buttonRescan.Click += new System.EventHandler(this.buttonRescan_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
            this.buttonSelectAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectAll.Appearance.GradientMode")));
            this.buttonSelectAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Appearance.Image")));
            this.buttonSelectAll.Appearance.Options.UseFont = true;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOpen.Appearance.Font")));
            this.buttonOpen.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOpen.Appearance.GradientMode")));
            this.buttonOpen.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpen.Appearance.Image")));
            this.buttonOpen.Appearance.Options.UseFont = true;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previewControl.Appearance.Font")));
            this.previewControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("previewControl.Appearance.GradientMode")));
            this.previewControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("previewControl.Appearance.Image")));
            this.previewControl.Appearance.Options.UseFont = true;
            this.previewControl.Image = null;
            this.previewControl.Name = "previewControl";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.previewControl);
            this.panelControl1.Controls.Add(this.imagesGridControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonSelectAll);
            this.formBottomPanel1.Controls.Add(this.buttonRescan);
            this.formBottomPanel1.Controls.Add(this.buttonDelete);
            this.formBottomPanel1.Controls.Add(this.buttonOpen);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // CheckOrphanedImageAssetsForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CheckOrphanedImageAssetsForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CheckOrphanedImageAssetsForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CheckOrphanedImageAssetsForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckOrphanedImageAssetsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckOrphanedImageAssetsForm_FormClosing);
            this.Load += new System.EventHandler(this.CheckOrphanedImageAssetsForm_Load);
            this.Shown += new System.EventHandler(this.CheckOrphanedImageAssetsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.imagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl previewControl;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOpen;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonRescan;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSelectAll;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonDelete;
        private SolsaRel.Skinning.CustomGrid.MyGridControl imagesGridControl;
        private SolsaRel.Skinning.CustomGrid.MyGridView imagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn folderGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn sizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn modifiedAtGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileExists;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleSizeNumeric;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    }
}
