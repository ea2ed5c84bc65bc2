/*
 * Lists the project's file assets that are not marked as non-deletable and that nothing
 * references, and lets the user open or delete them. When the form is shown, it adds a red-row
 * condition and runs a scan on a BackgroundWorkerLongProgressGui. The worker checks each asset ID
 * through the AssetManager and reports each hit as progress, and the progress handler appends it
 * to the WebFileAssetCollection bound to the grid. Selection and focus changes call
 * PerformUpdateUI, whose DoUpdateUI sets which buttons are enabled. Deleting takes a lock on each
 * selected asset, asks for confirmation, then deletes the assets and removes them from the bound
 * collection.
 */
namespace NorvoFen.Main.UI.Assets.Files
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using global::NorvoFen.RuntimeBase;
    using global::NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
    using global::NorvoFen.RuntimeGui.Progress;
    using global::SolsaRel.General.Base;
    using global::SolsaRel.General.UIUpdating;
    using global::Ralvenor.EnterpriseLibrary.Windows.Persistance;
    using global::ZetaLongPaths;
    using global::NorvoFen.Main.Code.AppHost;
    using global::NorvoFen.Main.Code.ExternalEditing;
    using global::NorvoFen.Main.Properties;
    using global::SolsaRel.Skinning.CustomButton;
    using global::SolsaRel.Skinning.CustomForm;
    using global::SolsaRel.Skinning.CustomGrid;
    using global::SolsaRel.Skinning.CustomPanel;

    public class CheckOrphanedFileAssetsForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private MyPanelControl panelControl1;
        private MyGridControl filesGridControl;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonRescan;
        private MySimpleButton buttonSelectAll;
        private MySimpleButton buttonDelete;
        private MySimpleButton buttonOpen;
        private MyGridView filesGridView;
        private GridColumn folderGridColumn;
        private GridColumn nameGridColumn;
        private GridColumn sizeGridColumn;
        private GridColumn modifiedAtGridColumn;
        /// <summary>
        /// These columns are bound to the raw FileExists, FileSize and FileChangeDate values;
        /// makeRedConditions finds the FileExists column by its field name.
        /// </summary>
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private GridColumn nonVisibleFileChangeDate;
        private FormBottomPanel formBottomPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The default sort is descending on modifiedAtGridColumn, whose SortMode is Custom, so
        /// even the first ordering goes through filesGridView_CustomColumnSort. AcceptButton and
        /// CancelButton are both buttonCancel, so Enter and Escape both close the form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckOrphanedFileAssetsForm));
            this.panelControl1 = new MyPanelControl();
            this.filesGridControl = new MyGridControl();
            this.filesGridView = new MyGridView();
            this.folderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonRescan = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonSelectAll = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOpen = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.filesGridControl);
            this.panelControl1.Controls.Add(this.buttonRescan);
            this.panelControl1.Controls.Add(this.buttonSelectAll);
            this.panelControl1.Controls.Add(this.buttonDelete);
            this.panelControl1.Controls.Add(this.buttonOpen);
            this.panelControl1.Name = "panelControl1";
            // 
            // filesGridControl
            // 
            resources.ApplyResources(this.filesGridControl, "filesGridControl");
            this.filesGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("filesGridControl.EmbeddedNavigator.AccessibleDescription");
            this.filesGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("filesGridControl.EmbeddedNavigator.AccessibleName");
            this.filesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("filesGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.filesGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("filesGridControl.EmbeddedNavigator.Anchor")));
            this.filesGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filesGridControl.EmbeddedNavigator.BackgroundImage")));
            this.filesGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("filesGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.filesGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("filesGridControl.EmbeddedNavigator.ImeMode")));
            this.filesGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("filesGridControl.EmbeddedNavigator.TextLocation")));
            this.filesGridControl.EmbeddedNavigator.ToolTip = resources.GetString("filesGridControl.EmbeddedNavigator.ToolTip");
            this.filesGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("filesGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.filesGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("filesGridControl.EmbeddedNavigator.ToolTipTitle");
            this.filesGridControl.MainView = this.filesGridView;
            this.filesGridControl.Name = "filesGridControl";
            this.filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.filesGridView});
            // 
            // filesGridView
            // 
            this.filesGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.Empty.Font")));
            this.filesGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.Empty.GradientMode")));
            this.filesGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.Empty.Image")));
            this.filesGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.EvenRow.Font")));
            this.filesGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.EvenRow.GradientMode")));
            this.filesGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.EvenRow.Image")));
            this.filesGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.FocusedCell.Font")));
            this.filesGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.FocusedCell.GradientMode")));
            this.filesGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.FocusedCell.Image")));
            this.filesGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.FocusedRow.Font")));
            this.filesGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.FocusedRow.GradientMode")));
            this.filesGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.FocusedRow.Image")));
            this.filesGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.GroupPanel.Font")));
            this.filesGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.GroupPanel.GradientMode")));
            this.filesGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.GroupPanel.Image")));
            this.filesGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.GroupRow.Font")));
            this.filesGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.GroupRow.GradientMode")));
            this.filesGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.GroupRow.Image")));
            this.filesGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.HeaderPanel.Font")));
            this.filesGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.HeaderPanel.GradientMode")));
            this.filesGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.HeaderPanel.Image")));
            this.filesGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.OddRow.Font")));
            this.filesGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.OddRow.GradientMode")));
            this.filesGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.OddRow.Image")));
            this.filesGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.Row.Font")));
            this.filesGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.Row.GradientMode")));
            this.filesGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.Row.Image")));
            this.filesGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("filesGridView.Appearance.SelectedRow.Font")));
            this.filesGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filesGridView.Appearance.SelectedRow.GradientMode")));
            this.filesGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("filesGridView.Appearance.SelectedRow.Image")));
            resources.ApplyResources(this.filesGridView, "filesGridView");
            this.filesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.folderGridColumn,
            this.nameGridColumn,
            this.sizeGridColumn,
            this.modifiedAtGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
            this.filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.filesGridView.GridControl = this.filesGridControl;
            this.filesGridView.Name = "filesGridView";
            this.filesGridView.OptionsBehavior.Editable = false;
            this.filesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.filesGridView.OptionsCustomization.AllowFilter = false;
            this.filesGridView.OptionsCustomization.AllowGroup = false;
            this.filesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.filesGridView.OptionsSelection.MultiSelect = true;
            this.filesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.filesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.filesGridView.OptionsView.ShowGroupPanel = false;
            this.filesGridView.OptionsView.ShowHorzLines = false;
            this.filesGridView.OptionsView.ShowIndicator = false;
            this.filesGridView.OptionsView.ShowVertLines = false;
            this.filesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.filesGridView_SelectionChanged);
            this.filesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.filesGridView_FocusedRowChanged);
            this.filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.filesGridView_CustomColumnSort);
            this.filesGridView.DoubleClick += new System.EventHandler(this.fileListView_DoubleClick);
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
            this.buttonRescan.WantDrawFocusRectangle = true;
            this.buttonRescan.Click += new System.EventHandler(this.buttonRescan_Click);
            // 
            // buttonSelectAll
            // 
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
            this.buttonSelectAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectAll.Appearance.GradientMode")));
            this.buttonSelectAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Appearance.Image")));
            this.buttonSelectAll.Appearance.Options.UseFont = true;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.WantDrawFocusRectangle = true;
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
            this.buttonDelete.WantDrawFocusRectangle = true;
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
            this.buttonOpen.WantDrawFocusRectangle = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // CheckOrphanedFileAssetsForm
            // 
            this.AcceptButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CheckOrphanedFileAssetsForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CheckOrphanedFileAssetsForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CheckOrphanedFileAssetsForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckOrphanedFileAssetsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckOrphanedFileAssetsForm_FormClosing);
            this.Load += new System.EventHandler(this.CheckOrphanedFileAssetsForm_Load);
            this.Shown += new System.EventHandler(this.CheckOrphanedImageAssetsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public CheckOrphanedFileAssetsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing in the designer, while the application is exiting, or when UuiController
        /// declines this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (this.DesignMode == false
                && !MainHost.Current.IsExiting
                && this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                bool inOneOrMoreRowsSelected = this.filesGridView.SelectedRowsCount > 0;
                bool shouldOpenX = (this.filesGridView.SelectedRowsCount == 1);

                // Select All needs at least one row and not every row selected; for example, with
                // 3 rows and 3 selected it is disabled.
                this.buttonSelectAll.Enabled = this.filesGridView.RowCount > 0 && this.filesGridView.RowCount != this.filesGridView.SelectedRowsCount;
                this.buttonOpen.Enabled = shouldOpenX;
                this.buttonDelete.Enabled = inOneOrMoreRowsSelected;

                // Open needs exactly one selected row, and its asset must have a SourceFilePath
                // whose file exists on disk; a null path disables it.
                if (this.buttonOpen.Enabled)
                {
                    WebFileAsset a = (WebFileAsset)this.filesGridView.GetRow(this.filesGridView.GetSelectedRows()[0]);
                    this.buttonOpen.Enabled = a.SourceFilePath != null && ZlpIOHelper.FileExists(a.SourceFilePath.FullName);
                }
            }
        }

        /// <summary>
        /// Each call, including Rescan, starts from an empty grid. The grid is checked after the
        /// using block: if it has no rows, a message is shown and the form closes with Cancel.
        /// </summary>
        private void scanAsync()
        {
            // add and filesGridView_CustomColumnSort cast DataSource to WebFileAssetCollection, so
            // it must stay that type.
            this.filesGridControl.DataSource = new WebFileAssetCollection();
            this.filesGridView.RefreshData();
            this.PerformUpdateUI(null);

            MainHost mh = MainHost.Current;
            DoWorkEventHandler doWork = new DoWorkEventHandler(
                delegate(object sender, DoWorkEventArgs e)
                {
                    // The sender is cast to BackgroundWorkerLongProgress to reach
                    // CancellationPending and the owning form's ProgressText.
                    BackgroundWorkerLongProgress runWorker = (BackgroundWorkerLongProgress)sender;

                    IEnumerable<int> fileIDList = MainHost.Current.WebProject.AssetManager.GetAllFileAssetIDs();
                    if (fileIDList != null)
                    {
                        foreach (int imageID in fileIDList)
                        {
                            // Cancellation is checked before each asset. Assets reported before
                            // the cancel stay in the grid.
                            if (runWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            WebFileAsset fileAsset = MainHost.Current.WebProject.AssetManager.GetFileAssetByID(imageID);
                            runWorker.OwningForm.ProgressText = String.Format(Resources.Str_UIAssets_FileIsBeingChecked, fileAsset.Name);

                            if (processItem(fileAsset))
                            {
                                // The percentage is always 0; the asset travels as UserState to
                                // onProgressChanged, which passes it to add.
                                runWorker.ReportProgress(0, fileAsset);
                            }
                        }
                    }
                });

            ProgressChangedEventHandler onProgressChanged = new ProgressChangedEventHandler(
                delegate(object sender, ProgressChangedEventArgs e)
                {
                    WebFileAsset currentFileAsset = e.UserState as WebFileAsset;
                    this.add(currentFileAsset);
                });

            using (new BackgroundWorkerLongProgressGui(mh, doWork, onProgressChanged))
            {
            }

            if (this.filesGridView.RowCount <= 0)
            {
                MainHost.Current.MessageBoxShow(
                    this,
                    Resources.Str_UIAssets_AllFilesAreReferenced,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Assets flagged IsNotDeletable return false before any reference check. All other assets
        /// return true only when IsFileAssetBeingReferenced is false.
        /// </summary>
        private static bool processItem(WebFileAsset fileAsset)
        {
            if (fileAsset.IsNotDeletable)
                return false;

            bool hasReferences = MainHost.Current.WebProject.AssetManager.IsFileAssetBeingReferenced(fileAsset);
            return !hasReferences;
        }

        /// <summary>
        /// Refreshes the view after every addition so each reported asset appears as soon as it
        /// arrives.
        /// </summary>
        private void add(WebFileAsset fileAsset)
        {
            WebFileAssetCollection fileAssets = (WebFileAssetCollection)this.filesGridControl.DataSource;
            fileAssets.Add(fileAsset);
            this.filesGridView.RefreshData();
        }

        /// <summary>
        /// ApplyToRow colours the whole row, not only the FileExists cell, when that value equals
        /// false.
        /// </summary>
        private void makeRedConditions()
        {
            // De velden met "false" moeten rood worden gemaakt.

            StyleFormatCondition con = new StyleFormatCondition();
            con.Appearance.ForeColor = Color.Red;
            con.Appearance.Options.UseForeColor = true;
            con.Condition = FormatConditionEnum.Equal;
            con.Column = this.filesGridView.Columns["FileExists"];
            con.Value1 = false;
            con.ApplyToRow = true;
            this.filesGridView.FormatConditions.Add(con);
        }

        /// <summary>
        /// Each selected asset is deleted with OutputInformation.All and then removed from the
        /// bound collection. The view is refreshed once, after all removals.
        /// </summary>
        private void doDeleteSelectedItems()
        {
            foreach (int r in this.filesGridView.GetSelectedRows())
            {
                WebFileAsset fileAsset = (WebFileAsset)this.filesGridView.GetRow(r);
                WebFileAssetCollection imageAssets = (WebFileAssetCollection)this.filesGridControl.DataSource;
                fileAsset.Delete(OutputInformation.All);
                imageAssets.Remove(fileAsset);
            }

            this.filesGridView.RefreshData();
        }

        /// <summary>
        /// Applies PersistanceHelper.ZoomForm with a suggested zoom of 60 percent before centring,
        /// so the form is centred at its zoomed size.
        /// </summary>
        private void CheckOrphanedFileAssetsForm_Load(object sender, EventArgs e)
        {
            Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.ZoomForm(
                this,
                new RestoreInformation
                {
                    SuggestZoomPercent = 60
                });

            this.CenterToParent();
        }

        private void CheckOrphanedFileAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The red condition is added before the scan fills the grid. Because the scan starts on
        /// Shown, the form is already visible when the progress UI and any message box owned by it
        /// appear.
        /// </summary>
        private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
        {
            this.makeRedConditions();
            this.scanAsync();
        }

        /// <summary>
        /// Refreshes button states first so that buttonOpen.Enabled reflects the current selection.
        /// A double-click then behaves exactly like the Open button, and only when Open is allowed.
        /// </summary>
        private void fileListView_DoubleClick(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);

            if (this.buttonOpen.Enabled)
            {
                this.buttonOpen.PerformClick();
            }
        }

        /// <summary>
        /// Uses the first selected row; DoUpdateUI enables this button only when exactly one row is
        /// selected.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            WebFileAsset fileAsset = (WebFileAsset)this.filesGridView.GetRow(this.filesGridView.GetSelectedRows()[0]);
            WebExternEditManager.StartEditingItemLight(fileAsset);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.filesGridView.SelectedRowsCount > 0)
            {
                foreach (int r in this.filesGridView.GetSelectedRows())
                {
                    WebFileAsset fileAsset = (WebFileAsset)this.filesGridView.GetRow(r);
                    // The lock is taken and disposed at once, before the confirmation, so no lock
                    // is held during the question or the deletion.
                    using (MainHost.Current.WebProject.LockManager.Lock(fileAsset))
                    { }
                }

                // The singular or plural question is chosen by the selection count.
                string caption = this.filesGridView.SelectedRowsCount == 1
                    ? Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFile
                    : Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFiles;

                // Button2 (No) is the default button, so pressing Enter declines the deletion.
                if (MainHost.Current.MessageBoxShow(this, caption, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.doDeleteSelectedItems();
                }

                // Runs whether or not the user confirmed, so the button states match the remaining
                // rows.
                this.PerformUpdateUI(null);
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            this.filesGridView.SelectAll();
        }

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            this.scanAsync();
        }

        private void filesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void filesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// ListSourceRowIndex1/2 index the bound collection directly. Both sorted columns compare
        /// the raw FileSize or FileChangeDate instead of the displayed PrintableFileSize or
        /// FormattedFileChangeDate text. For example, sizes 900 and 12000 compare as numbers, and
        /// 900 comes first in ascending order. Other columns are not handled and use the grid's
        /// default sorting.
        /// </summary>
        private void filesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == this.sizeGridColumn)
            {
                // Size...

                WebFileAsset file1 = ((WebFileAssetCollection)this.filesGridView.DataSource)[e.ListSourceRowIndex1];
                WebFileAsset file2 = ((WebFileAssetCollection)this.filesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(file1.FileSize, file2.FileSize);
            }
            else if (e.Column == this.modifiedAtGridColumn)
            {
                // ChangeDate...

                WebFileAsset file1 = ((WebFileAssetCollection)this.filesGridView.DataSource)[e.ListSourceRowIndex1];
                WebFileAsset file2 = ((WebFileAssetCollection)this.filesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(file1.FileChangeDate, file2.FileChangeDate);
            }
        }
    }
}
