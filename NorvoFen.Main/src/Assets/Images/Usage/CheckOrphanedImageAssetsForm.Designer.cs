namespace NorvoFen.Main.Assets.Images.Usage
{
    partial class CheckOrphanedImageAssetsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.imagesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.imagesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.folderGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonRescan = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOpen = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.previewControl = new NorvoFen.Main.Assets.Images.Main.ImagePreviewUserControl();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagesGridControl
            // 
            this.imagesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imagesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridControl.Location = new System.Drawing.Point(16, 16);
            this.imagesGridControl.MainView = this.imagesGridView;
            this.imagesGridControl.Name = "imagesGridControl";
            this.imagesGridControl.Size = new System.Drawing.Size(449, 343);
            this.imagesGridControl.TabIndex = 0;
            this.imagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.imagesGridView});
            // 
            // imagesGridView
            // 
            this.imagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.folderGridColumn,
            this.nameGridColumn,
            this.sizeGridColumn,
            this.modifiedAtGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
            this.imagesGridView.EmptyText = "Keine Elemente";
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
            this.imagesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.imagesGridView.OptionsView.ShowGroupPanel = false;
            this.imagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.imagesGridView.OptionsView.ShowIndicator = false;
            this.imagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.imagesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.imagesGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.imagesGridView_RowCellStyle);
            this.imagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.imagesGridView_SelectionChanged);
            this.imagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.imagesGridView_FocusedRowChanged);
            this.imagesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.imagesGridView_CustomColumnSort);
            this.imagesGridView.DoubleClick += new System.EventHandler(this.imageListView_DoubleClick);
            // 
            // folderGridColumn
            // 
            this.folderGridColumn.Caption = "Album";
            this.folderGridColumn.FieldName = "VisualPath";
            this.folderGridColumn.Name = "folderGridColumn";
            this.folderGridColumn.Visible = true;
            this.folderGridColumn.VisibleIndex = 0;
            this.folderGridColumn.Width = 135;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 1;
            this.nameGridColumn.Width = 135;
            // 
            // sizeGridColumn
            // 
            this.sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sizeGridColumn.Caption = "Größe";
            this.sizeGridColumn.FieldName = "PrintableFileSize";
            this.sizeGridColumn.MinWidth = 10;
            this.sizeGridColumn.Name = "sizeGridColumn";
            this.sizeGridColumn.OptionsColumn.AllowSize = false;
            this.sizeGridColumn.OptionsColumn.FixedWidth = true;
            this.sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.sizeGridColumn.Visible = true;
            this.sizeGridColumn.VisibleIndex = 2;
            this.sizeGridColumn.Width = 60;
            // 
            // modifiedAtGridColumn
            // 
            this.modifiedAtGridColumn.Caption = "Geändert";
            this.modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
            this.modifiedAtGridColumn.MinWidth = 10;
            this.modifiedAtGridColumn.Name = "modifiedAtGridColumn";
            this.modifiedAtGridColumn.OptionsColumn.AllowSize = false;
            this.modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
            this.modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.modifiedAtGridColumn.Visible = true;
            this.modifiedAtGridColumn.VisibleIndex = 3;
            this.modifiedAtGridColumn.Width = 120;
            // 
            // nonVisibleFileExists
            // 
            this.nonVisibleFileExists.Caption = "nonVisibleFileExists";
            this.nonVisibleFileExists.FieldName = "FileExists";
            this.nonVisibleFileExists.Name = "nonVisibleFileExists";
            // 
            // nonVisibleSizeNumeric
            // 
            this.nonVisibleSizeNumeric.Caption = "nonVisibleSizeNumeric";
            this.nonVisibleSizeNumeric.FieldName = "FileSize";
            this.nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
            // 
            // nonVisibleFileChangeDate
            // 
            this.nonVisibleFileChangeDate.Caption = "nonVisibleFileChangeDate";
            this.nonVisibleFileChangeDate.FieldName = "FileChangeDate";
            this.nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
            // 
            // buttonRescan
            // 
            this.buttonRescan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRescan.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonRescan.Appearance.Options.UseFont = true;
            this.buttonRescan.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonRescan.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonRescan.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonRescan.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonRescan.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonRescan.Location = new System.Drawing.Point(474, 9);
            this.buttonRescan.Name = "buttonRescan";
            this.buttonRescan.Size = new System.Drawing.Size(103, 26);
            this.buttonRescan.TabIndex = 4;
            this.buttonRescan.Text = "AKTUALISIEREN";
            this.buttonRescan.WantDrawFocusRectangle = true;
            this.buttonRescan.Click += new System.EventHandler(this.buttonRescan_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(583, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(103, 26);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "SCHLIESSEN";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonDelete.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(114, 9);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(93, 26);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "LÖSCHEN";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpen.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOpen.Appearance.Options.UseFont = true;
            this.buttonOpen.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOpen.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOpen.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOpen.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOpen.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOpen.Location = new System.Drawing.Point(15, 9);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(93, 26);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "ÖFFNEN";
            this.buttonOpen.WantDrawFocusRectangle = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // previewControl
            // 
            this.previewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.previewControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.previewControl.Appearance.Options.UseFont = true;
            this.previewControl.Appearance.Options.UseForeColor = true;
            this.previewControl.AutoScrollPositionX = 0;
            this.previewControl.AutoScrollPositionY = 0;
            this.previewControl.BitmapImage = null;
            this.previewControl.Location = new System.Drawing.Point(481, 16);
            this.previewControl.Name = "previewControl";
            this.previewControl.Size = new System.Drawing.Size(210, 343);
            this.previewControl.SvgImage = null;
            this.previewControl.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.previewControl);
            this.panelControl1.Controls.Add(this.imagesGridControl);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(707, 378);
            this.panelControl1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonRescan);
            this.formBottomPanel1.Controls.Add(this.buttonDelete);
            this.formBottomPanel1.Controls.Add(this.buttonOpen);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 379);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(707, 44);
            this.formBottomPanel1.TabIndex = 11;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(707, 1);
            this.formTopHorizontalLine.TabIndex = 12;
            // 
            // CheckOrphanedImageAssetsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(707, 423);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(723, 462);
            this.Name = "CheckOrphanedImageAssetsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nicht verwendete Bilder";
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

        private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.Main.Assets.Images.Main.ImagePreviewUserControl previewControl;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOpen;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonRescan;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonDelete;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridControl imagesGridControl;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridView imagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn folderGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn sizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn modifiedAtGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileExists;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleSizeNumeric;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;
        private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    }
}
