namespace NorvoFen.Main.Backup.Restore
{
    partial class RestoreBackupWelcomeWizardPageContentControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openItemHyperLink = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.gridFillingProgressPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.labelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.filesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.filesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modifiedAtGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileExists = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleSizeNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nonVisibleFileChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonServerBackup = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdOpen = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.fillFilesListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.toolTipController1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.openItemHyperLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFillingProgressPanel)).BeginInit();
            this.gridFillingProgressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // openItemHyperLink
            // 
            this.openItemHyperLink.AllowAutoWidth = true;
            this.openItemHyperLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.openItemHyperLink.CausesValidation = false;
            this.openItemHyperLink.EditValue = "Öffnen";
            this.openItemHyperLink.HoverColor = System.Drawing.Color.Empty;
            this.openItemHyperLink.Location = new System.Drawing.Point(496, 382);
            this.openItemHyperLink.Name = "openItemHyperLink";
            this.openItemHyperLink.Properties.AllowFocused = false;
            this.openItemHyperLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.openItemHyperLink.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.openItemHyperLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 98, 163);
            this.openItemHyperLink.Properties.Appearance.Options.UseBackColor = true;
            this.openItemHyperLink.Properties.Appearance.Options.UseFont = true;
            this.openItemHyperLink.Properties.Appearance.Options.UseForeColor = true;
            this.openItemHyperLink.Properties.Appearance.Options.UseTextOptions = true;
            this.openItemHyperLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.openItemHyperLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.openItemHyperLink.Properties.ReadOnly = true;
            this.openItemHyperLink.Size = new System.Drawing.Size(49, 24);
            this.openItemHyperLink.TabIndex = 14;
            this.openItemHyperLink.Visible = false;
            this.openItemHyperLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.openItemHyperLink_OpenLink);
            // 
            // gridFillingProgressPanel
            // 
            this.gridFillingProgressPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gridFillingProgressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.gridFillingProgressPanel.Appearance.Options.UseBackColor = true;
            this.gridFillingProgressPanel.Controls.Add(this.labelControl2);
            this.gridFillingProgressPanel.Controls.Add(this.marqueeProgressBarControl1);
            this.gridFillingProgressPanel.Location = new System.Drawing.Point(185, 140);
            this.gridFillingProgressPanel.Name = "gridFillingProgressPanel";
            this.gridFillingProgressPanel.Padding = new System.Windows.Forms.Padding(9);
            this.gridFillingProgressPanel.Size = new System.Drawing.Size(207, 80);
            this.gridFillingProgressPanel.TabIndex = 10;
            this.gridFillingProgressPanel.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(183, 19);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Lade";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(14, 23);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(179, 18);
            this.marqueeProgressBarControl1.TabIndex = 0;
            // 
            // filesGridControl
            // 
            this.filesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridControl.Location = new System.Drawing.Point(0, 0);
            this.filesGridControl.MainView = this.filesGridView;
            this.filesGridControl.Name = "filesGridControl";
            this.filesGridControl.Size = new System.Drawing.Size(545, 373);
            this.filesGridControl.TabIndex = 11;
            this.filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.filesGridView});
            // 
            // filesGridView
            // 
            this.filesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.sizeGridColumn,
            this.modifiedAtGridColumn,
            this.nonVisibleFileExists,
            this.nonVisibleSizeNumeric,
            this.nonVisibleFileChangeDate});
            this.filesGridView.EmptyText = "Keine Elemente";
            this.filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.filesGridView.GridControl = this.filesGridControl;
            this.filesGridView.Name = "filesGridView";
            this.filesGridView.OptionsBehavior.Editable = false;
            this.filesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.filesGridView.OptionsCustomization.AllowFilter = false;
            this.filesGridView.OptionsCustomization.AllowGroup = false;
            this.filesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.filesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.filesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.filesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.filesGridView.OptionsView.ShowGroupPanel = false;
            this.filesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.filesGridView.OptionsView.ShowIndicator = false;
            this.filesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.filesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.filesGridView_CustomColumnSort);
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 363;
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
            this.sizeGridColumn.VisibleIndex = 1;
            this.sizeGridColumn.Width = 80;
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
            this.modifiedAtGridColumn.VisibleIndex = 2;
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
            // buttonServerBackup
            // 
            this.buttonServerBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonServerBackup.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonServerBackup.Appearance.Options.UseFont = true;
            this.buttonServerBackup.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonServerBackup.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonServerBackup.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonServerBackup.Location = new System.Drawing.Point(128, 380);
            this.buttonServerBackup.Name = "buttonServerBackup";
            this.buttonServerBackup.Size = new System.Drawing.Size(123, 26);
            this.buttonServerBackup.TabIndex = 13;
            this.buttonServerBackup.Text = "SERVER-BACKUP";
            this.buttonServerBackup.WantDrawFocusRectangle = false;
            this.buttonServerBackup.Click += new System.EventHandler(this.buttonServerBackup_Click);
            // 
            // CmdOpen
            // 
            this.CmdOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdOpen.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdOpen.Appearance.Options.UseFont = true;
            this.CmdOpen.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOpen.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOpen.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOpen.Location = new System.Drawing.Point(0, 380);
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Size = new System.Drawing.Size(123, 26);
            this.CmdOpen.TabIndex = 12;
            this.CmdOpen.Text = "ANDERES BACKUP";
            this.CmdOpen.WantDrawFocusRectangle = false;
            this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
            // 
            // fillFilesListBackgroundWorker
            // 
            this.fillFilesListBackgroundWorker.WorkerReportsProgress = true;
            this.fillFilesListBackgroundWorker.WorkerSupportsCancellation = true;
            this.fillFilesListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fillFilesListBackgroundWorker_DoWork);
            this.fillFilesListBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fillFilesListBackgroundWorker_ProgressChanged);
            this.fillFilesListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fillFilesListBackgroundWorker_RunWorkerCompleted);
            // 
            // RestoreBackupWelcomeWizardPageContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.openItemHyperLink);
            this.Controls.Add(this.gridFillingProgressPanel);
            this.Controls.Add(this.filesGridControl);
            this.Controls.Add(this.buttonServerBackup);
            this.Controls.Add(this.CmdOpen);
            this.Name = "RestoreBackupWelcomeWizardPageContentControl";
            this.Size = new System.Drawing.Size(545, 406);
            this.Load += new System.EventHandler(this.RestoreBackupWelcomeWizardPageContentControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.openItemHyperLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFillingProgressPanel)).EndInit();
            this.gridFillingProgressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit openItemHyperLink;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl gridFillingProgressPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl filesGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView filesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn sizeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn modifiedAtGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileExists;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleSizeNumeric;
        private DevExpress.XtraGrid.Columns.GridColumn nonVisibleFileChangeDate;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonServerBackup;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOpen;
        private System.ComponentModel.BackgroundWorker fillFilesListBackgroundWorker;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController toolTipController1;
    }
}
