namespace NorvoFen.Main.BuildPublish.Extended {
    partial class RawDirtyBuildItemsForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.buttonClose = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.RenderItemCountLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.groupBox4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.RenderQueueItemDetailsPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.RenderQueueItemIDTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.label16 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.label17 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.label18 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.label19 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.RenderQueueItemTypeTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.RenderQueueItemDateTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.RenderQueueItemSourcePathTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.RenderQueueItemDestinationPathTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.label20 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.CmdRemoveAllRenderQueueItems = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.dirtyPagesDisplayModeComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.dirtyJobsDisplayModeComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.webSettingsTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.xtraTabControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.xtraTabPage1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.groupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.dirtyPagesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.dirtyPagesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.dirtyPageIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyPageNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyPageDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyPagePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.myGroupControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.dirtyJobsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.dirtyJobsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.dirtyJobsIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsSourcePathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dirtyJobsDestinationPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDetailsPanel)).BeginInit();
            this.RenderQueueItemDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemIDTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemIDTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemTypeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemTypeTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDateTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemSourcePathTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemSourcePathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsDisplayModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridView)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
            this.myGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonClose.Appearance.Options.UseFont = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonClose.Location = new System.Drawing.Point(537, 9);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(93, 28);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Schließen";
            this.buttonClose.WantDrawFocusRectangle = true;
            // 
            // RenderItemCountLabel
            // 
            this.RenderItemCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RenderItemCountLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RenderItemCountLabel.IsGrayed = false;
            this.RenderItemCountLabel.Location = new System.Drawing.Point(9, 135);
            this.RenderItemCountLabel.Name = "RenderItemCountLabel";
            this.RenderItemCountLabel.Size = new System.Drawing.Size(63, 13);
            this.RenderItemCountLabel.TabIndex = 8;
            this.RenderItemCountLabel.Text = "{ItemCount}";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.RenderQueueItemDetailsPanel);
            this.groupBox4.Location = new System.Drawing.Point(12, 161);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(440, 174);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.Text = "Details";
            // 
            // RenderQueueItemDetailsPanel
            // 
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemIDTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label16);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label17);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label18);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label19);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemTypeTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemDateTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemSourcePathTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.RenderQueueItemDestinationPathTextBox);
            this.RenderQueueItemDetailsPanel.Controls.Add(this.label20);
            this.RenderQueueItemDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenderQueueItemDetailsPanel.Location = new System.Drawing.Point(31, 63);
            this.RenderQueueItemDetailsPanel.Name = "RenderQueueItemDetailsPanel";
            this.RenderQueueItemDetailsPanel.Size = new System.Drawing.Size(377, 79);
            this.RenderQueueItemDetailsPanel.TabIndex = 0;
            // 
            // RenderQueueItemIDTextBox
            // 
            this.RenderQueueItemIDTextBox.CueText = null;
            this.RenderQueueItemIDTextBox.Location = new System.Drawing.Point(100, 3);
            this.RenderQueueItemIDTextBox.Name = "RenderQueueItemIDTextBox";
            this.RenderQueueItemIDTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RenderQueueItemIDTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.RenderQueueItemIDTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemIDTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.RenderQueueItemIDTextBox.Properties.AutoHeight = false;
            this.RenderQueueItemIDTextBox.Properties.NullValuePrompt = null;
            this.RenderQueueItemIDTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemIDTextBox.Size = new System.Drawing.Size(48, 30);
            this.RenderQueueItemIDTextBox.TabIndex = 1;
            this.RenderQueueItemIDTextBox.TabStop = false;
            // 
            // label16
            // 
            this.label16.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.IsGrayed = false;
            this.label16.Location = new System.Drawing.Point(3, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 19);
            this.label16.TabIndex = 0;
            this.label16.Text = "ID:";
            // 
            // label17
            // 
            this.label17.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.IsGrayed = false;
            this.label17.Location = new System.Drawing.Point(3, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 19);
            this.label17.TabIndex = 2;
            this.label17.Text = "Type:";
            // 
            // label18
            // 
            this.label18.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.IsGrayed = false;
            this.label18.Location = new System.Drawing.Point(3, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 19);
            this.label18.TabIndex = 4;
            this.label18.Text = "Date:";
            // 
            // label19
            // 
            this.label19.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.IsGrayed = false;
            this.label19.Location = new System.Drawing.Point(3, 84);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(76, 19);
            this.label19.TabIndex = 6;
            this.label19.Text = "Source path:";
            // 
            // RenderQueueItemTypeTextBox
            // 
            this.RenderQueueItemTypeTextBox.CueText = null;
            this.RenderQueueItemTypeTextBox.Location = new System.Drawing.Point(100, 29);
            this.RenderQueueItemTypeTextBox.Name = "RenderQueueItemTypeTextBox";
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RenderQueueItemTypeTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemTypeTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.RenderQueueItemTypeTextBox.Properties.AutoHeight = false;
            this.RenderQueueItemTypeTextBox.Properties.NullValuePrompt = null;
            this.RenderQueueItemTypeTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemTypeTextBox.Size = new System.Drawing.Size(120, 30);
            this.RenderQueueItemTypeTextBox.TabIndex = 3;
            this.RenderQueueItemTypeTextBox.TabStop = false;
            // 
            // RenderQueueItemDateTextBox
            // 
            this.RenderQueueItemDateTextBox.CueText = null;
            this.RenderQueueItemDateTextBox.Location = new System.Drawing.Point(100, 55);
            this.RenderQueueItemDateTextBox.Name = "RenderQueueItemDateTextBox";
            this.RenderQueueItemDateTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RenderQueueItemDateTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.RenderQueueItemDateTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemDateTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.RenderQueueItemDateTextBox.Properties.AutoHeight = false;
            this.RenderQueueItemDateTextBox.Properties.NullValuePrompt = null;
            this.RenderQueueItemDateTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemDateTextBox.Size = new System.Drawing.Size(120, 30);
            this.RenderQueueItemDateTextBox.TabIndex = 5;
            this.RenderQueueItemDateTextBox.TabStop = false;
            // 
            // RenderQueueItemSourcePathTextBox
            // 
            this.RenderQueueItemSourcePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RenderQueueItemSourcePathTextBox.CueText = null;
            this.RenderQueueItemSourcePathTextBox.Location = new System.Drawing.Point(100, 81);
            this.RenderQueueItemSourcePathTextBox.Name = "RenderQueueItemSourcePathTextBox";
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemSourcePathTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.RenderQueueItemSourcePathTextBox.Properties.AutoHeight = false;
            this.RenderQueueItemSourcePathTextBox.Properties.NullValuePrompt = null;
            this.RenderQueueItemSourcePathTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemSourcePathTextBox.Size = new System.Drawing.Size(274, 30);
            this.RenderQueueItemSourcePathTextBox.TabIndex = 7;
            this.RenderQueueItemSourcePathTextBox.TabStop = false;
            // 
            // RenderQueueItemDestinationPathTextBox
            // 
            this.RenderQueueItemDestinationPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RenderQueueItemDestinationPathTextBox.CueText = null;
            this.RenderQueueItemDestinationPathTextBox.Location = new System.Drawing.Point(100, 107);
            this.RenderQueueItemDestinationPathTextBox.Name = "RenderQueueItemDestinationPathTextBox";
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.RenderQueueItemDestinationPathTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.RenderQueueItemDestinationPathTextBox.Properties.AutoHeight = false;
            this.RenderQueueItemDestinationPathTextBox.Properties.NullValuePrompt = null;
            this.RenderQueueItemDestinationPathTextBox.Properties.ReadOnly = true;
            this.RenderQueueItemDestinationPathTextBox.Size = new System.Drawing.Size(274, 30);
            this.RenderQueueItemDestinationPathTextBox.TabIndex = 9;
            this.RenderQueueItemDestinationPathTextBox.TabStop = false;
            // 
            // label20
            // 
            this.label20.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.IsGrayed = false;
            this.label20.Location = new System.Drawing.Point(3, 110);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 19);
            this.label20.TabIndex = 8;
            this.label20.Text = "Destination path:";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "ID";
            this.columnHeader9.Width = 35;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Type";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Date";
            this.columnHeader11.Width = 57;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Source path";
            this.columnHeader12.Width = 81;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Destination path";
            this.columnHeader13.Width = 72;
            // 
            // CmdRemoveAllRenderQueueItems
            // 
            this.CmdRemoveAllRenderQueueItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemoveAllRenderQueueItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemoveAllRenderQueueItems.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveAllRenderQueueItems.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemoveAllRenderQueueItems.Location = new System.Drawing.Point(360, 41);
            this.CmdRemoveAllRenderQueueItems.Name = "CmdRemoveAllRenderQueueItems";
            this.CmdRemoveAllRenderQueueItems.Size = new System.Drawing.Size(92, 23);
            this.CmdRemoveAllRenderQueueItems.TabIndex = 7;
            this.CmdRemoveAllRenderQueueItems.Text = "Remove all";
            this.CmdRemoveAllRenderQueueItems.WantDrawFocusRectangle = false;
            // 
            // dirtyPagesDisplayModeComboBox
            // 
            this.dirtyPagesDisplayModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dirtyPagesDisplayModeComboBox.CueText = null;
            this.dirtyPagesDisplayModeComboBox.DisplayMember = "Item1";
            this.dirtyPagesDisplayModeComboBox.Location = new System.Drawing.Point(31, 63);
            this.dirtyPagesDisplayModeComboBox.Name = "dirtyPagesDisplayModeComboBox";
            this.dirtyPagesDisplayModeComboBox.Properties.AllowFocused = false;
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyPagesDisplayModeComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.dirtyPagesDisplayModeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dirtyPagesDisplayModeComboBox.Properties.AutoHeight = false;
            this.dirtyPagesDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dirtyPagesDisplayModeComboBox.Properties.NullValuePrompt = null;
            this.dirtyPagesDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dirtyPagesDisplayModeComboBox.Size = new System.Drawing.Size(405, 30);
            this.dirtyPagesDisplayModeComboBox.TabIndex = 0;
            this.dirtyPagesDisplayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.dirtyPagesDisplayModeComboBox_SelectedIndexChanged);
            // 
            // dirtyJobsDisplayModeComboBox
            // 
            this.dirtyJobsDisplayModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dirtyJobsDisplayModeComboBox.CueText = null;
            this.dirtyJobsDisplayModeComboBox.DisplayMember = "Item1";
            this.dirtyJobsDisplayModeComboBox.Location = new System.Drawing.Point(31, 63);
            this.dirtyJobsDisplayModeComboBox.Name = "dirtyJobsDisplayModeComboBox";
            this.dirtyJobsDisplayModeComboBox.Properties.AllowFocused = false;
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            this.dirtyJobsDisplayModeComboBox.Properties.AutoHeight = false;
            this.dirtyJobsDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dirtyJobsDisplayModeComboBox.Properties.NullValuePrompt = null;
            this.dirtyJobsDisplayModeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dirtyJobsDisplayModeComboBox.Size = new System.Drawing.Size(405, 30);
            this.dirtyJobsDisplayModeComboBox.TabIndex = 0;
            this.dirtyJobsDisplayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.dirtyJobsDisplayModeComboBox_SelectedIndexChanged);
            // 
            // webSettingsTabPageSelectorControl
            // 
            this.webSettingsTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.webSettingsTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.webSettingsTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.webSettingsTabPageSelectorControl.Name = "webSettingsTabPageSelectorControl";
            this.webSettingsTabPageSelectorControl.Size = new System.Drawing.Size(176, 478);
            this.webSettingsTabPageSelectorControl.TabIndex = 3;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xtraTabControl1.Location = new System.Drawing.Point(176, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(468, 478);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(468, 478);
            this.xtraTabPage1.Text = "Geänderte Seiten";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dirtyPagesGridControl);
            this.groupControl1.Controls.Add(this.dirtyPagesDisplayModeComboBox);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(468, 478);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Seiten";
            // 
            // dirtyPagesGridControl
            // 
            this.dirtyPagesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dirtyPagesGridControl.Location = new System.Drawing.Point(31, 100);
            this.dirtyPagesGridControl.MainView = this.dirtyPagesGridView;
            this.dirtyPagesGridControl.Name = "dirtyPagesGridControl";
            this.dirtyPagesGridControl.Size = new System.Drawing.Size(405, 346);
            this.dirtyPagesGridControl.TabIndex = 1;
            this.dirtyPagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dirtyPagesGridView});
            // 
            // dirtyPagesGridView
            // 
            this.dirtyPagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyPagesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dirtyPagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dirtyPageIDGridColumn,
            this.dirtyPageNameGridColumn,
            this.dirtyPageDateGridColumn,
            this.dirtyPagePathGridColumn});
            this.dirtyPagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dirtyPagesGridView.GridControl = this.dirtyPagesGridControl;
            this.dirtyPagesGridView.Name = "dirtyPagesGridView";
            this.dirtyPagesGridView.OptionsBehavior.Editable = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowFilter = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowGroup = false;
            this.dirtyPagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.dirtyPagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dirtyPagesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.dirtyPagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.dirtyPagesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.dirtyPagesGridView.OptionsView.ShowGroupPanel = false;
            this.dirtyPagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.dirtyPagesGridView.OptionsView.ShowIndicator = false;
            this.dirtyPagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.dirtyPagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dirtyPagesGridView_SelectionChanged);
            this.dirtyPagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dirtyPagesGridView_FocusedRowChanged);
            this.dirtyPagesGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dirtyPagesGridView_CustomColumnDisplayText);
            // 
            // dirtyPageIDGridColumn
            // 
            this.dirtyPageIDGridColumn.Caption = "ID";
            this.dirtyPageIDGridColumn.FieldName = "ID";
            this.dirtyPageIDGridColumn.Name = "dirtyPageIDGridColumn";
            this.dirtyPageIDGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyPageIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyPageIDGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyPageIDGridColumn.OptionsColumn.FixedWidth = true;
            this.dirtyPageIDGridColumn.Visible = true;
            this.dirtyPageIDGridColumn.VisibleIndex = 0;
            this.dirtyPageIDGridColumn.Width = 40;
            // 
            // dirtyPageNameGridColumn
            // 
            this.dirtyPageNameGridColumn.Caption = "Name";
            this.dirtyPageNameGridColumn.FieldName = "Name";
            this.dirtyPageNameGridColumn.Name = "dirtyPageNameGridColumn";
            this.dirtyPageNameGridColumn.Visible = true;
            this.dirtyPageNameGridColumn.VisibleIndex = 1;
            this.dirtyPageNameGridColumn.Width = 150;
            // 
            // dirtyPageDateGridColumn
            // 
            this.dirtyPageDateGridColumn.Caption = "Datum";
            this.dirtyPageDateGridColumn.FieldName = "Date";
            this.dirtyPageDateGridColumn.Name = "dirtyPageDateGridColumn";
            this.dirtyPageDateGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyPageDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyPageDateGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyPageDateGridColumn.OptionsColumn.FixedWidth = true;
            this.dirtyPageDateGridColumn.Visible = true;
            this.dirtyPageDateGridColumn.VisibleIndex = 2;
            this.dirtyPageDateGridColumn.Width = 120;
            // 
            // dirtyPagePathGridColumn
            // 
            this.dirtyPagePathGridColumn.Caption = "Pfad";
            this.dirtyPagePathGridColumn.FieldName = "Path";
            this.dirtyPagePathGridColumn.Name = "dirtyPagePathGridColumn";
            this.dirtyPagePathGridColumn.Visible = true;
            this.dirtyPagePathGridColumn.VisibleIndex = 3;
            this.dirtyPagePathGridColumn.Width = 250;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.myGroupControl1);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(468, 478);
            this.xtraTabPage2.Text = "Geänderte Dateien";
            // 
            // myGroupControl1
            // 
            this.myGroupControl1.Controls.Add(this.dirtyJobsGridControl);
            this.myGroupControl1.Controls.Add(this.dirtyJobsDisplayModeComboBox);
            this.myGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.myGroupControl1.Name = "myGroupControl1";
            this.myGroupControl1.Size = new System.Drawing.Size(468, 478);
            this.myGroupControl1.TabIndex = 4;
            this.myGroupControl1.Text = "Dateien";
            // 
            // dirtyJobsGridControl
            // 
            this.dirtyJobsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dirtyJobsGridControl.Location = new System.Drawing.Point(31, 100);
            this.dirtyJobsGridControl.MainView = this.dirtyJobsGridView;
            this.dirtyJobsGridControl.Name = "dirtyJobsGridControl";
            this.dirtyJobsGridControl.Size = new System.Drawing.Size(405, 346);
            this.dirtyJobsGridControl.TabIndex = 1;
            this.dirtyJobsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dirtyJobsGridView});
            // 
            // dirtyJobsGridView
            // 
            this.dirtyJobsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dirtyJobsGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dirtyJobsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dirtyJobsIDGridColumn,
            this.dirtyJobsNameGridColumn,
            this.dirtyJobsTypeGridColumn,
            this.dirtyJobsDateGridColumn,
            this.dirtyJobsSourcePathGridColumn,
            this.dirtyJobsDestinationPathGridColumn});
            this.dirtyJobsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dirtyJobsGridView.GridControl = this.dirtyJobsGridControl;
            this.dirtyJobsGridView.Name = "dirtyJobsGridView";
            this.dirtyJobsGridView.OptionsBehavior.Editable = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowFilter = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowGroup = false;
            this.dirtyJobsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.dirtyJobsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dirtyJobsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.dirtyJobsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.dirtyJobsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.dirtyJobsGridView.OptionsView.ShowGroupPanel = false;
            this.dirtyJobsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.dirtyJobsGridView.OptionsView.ShowIndicator = false;
            this.dirtyJobsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.dirtyJobsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.dirtyJobsGridView_SelectionChanged);
            this.dirtyJobsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dirtyJobsGridView_FocusedRowChanged);
            this.dirtyJobsGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dirtyJobsGridView_CustomColumnDisplayText);
            // 
            // dirtyJobsIDGridColumn
            // 
            this.dirtyJobsIDGridColumn.Caption = "ID";
            this.dirtyJobsIDGridColumn.FieldName = "ID";
            this.dirtyJobsIDGridColumn.Name = "dirtyJobsIDGridColumn";
            this.dirtyJobsIDGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyJobsIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyJobsIDGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyJobsIDGridColumn.OptionsColumn.FixedWidth = true;
            this.dirtyJobsIDGridColumn.Visible = true;
            this.dirtyJobsIDGridColumn.VisibleIndex = 0;
            this.dirtyJobsIDGridColumn.Width = 40;
            // 
            // dirtyJobsNameGridColumn
            // 
            this.dirtyJobsNameGridColumn.Caption = "Name";
            this.dirtyJobsNameGridColumn.FieldName = "Name";
            this.dirtyJobsNameGridColumn.Name = "dirtyJobsNameGridColumn";
            this.dirtyJobsNameGridColumn.Visible = true;
            this.dirtyJobsNameGridColumn.VisibleIndex = 1;
            this.dirtyJobsNameGridColumn.Width = 115;
            // 
            // dirtyJobsTypeGridColumn
            // 
            this.dirtyJobsTypeGridColumn.Caption = "Typ";
            this.dirtyJobsTypeGridColumn.FieldName = "Type";
            this.dirtyJobsTypeGridColumn.Name = "dirtyJobsTypeGridColumn";
            this.dirtyJobsTypeGridColumn.Visible = true;
            this.dirtyJobsTypeGridColumn.VisibleIndex = 2;
            this.dirtyJobsTypeGridColumn.Width = 115;
            // 
            // dirtyJobsDateGridColumn
            // 
            this.dirtyJobsDateGridColumn.Caption = "Datum";
            this.dirtyJobsDateGridColumn.FieldName = "Date";
            this.dirtyJobsDateGridColumn.Name = "dirtyJobsDateGridColumn";
            this.dirtyJobsDateGridColumn.OptionsColumn.AllowMove = false;
            this.dirtyJobsDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.dirtyJobsDateGridColumn.OptionsColumn.AllowSize = false;
            this.dirtyJobsDateGridColumn.OptionsColumn.FixedWidth = true;
            this.dirtyJobsDateGridColumn.Visible = true;
            this.dirtyJobsDateGridColumn.VisibleIndex = 3;
            this.dirtyJobsDateGridColumn.Width = 120;
            // 
            // dirtyJobsSourcePathGridColumn
            // 
            this.dirtyJobsSourcePathGridColumn.Caption = "Quellpfad";
            this.dirtyJobsSourcePathGridColumn.FieldName = "SourcePath";
            this.dirtyJobsSourcePathGridColumn.Name = "dirtyJobsSourcePathGridColumn";
            this.dirtyJobsSourcePathGridColumn.Visible = true;
            this.dirtyJobsSourcePathGridColumn.VisibleIndex = 4;
            this.dirtyJobsSourcePathGridColumn.Width = 115;
            // 
            // dirtyJobsDestinationPathGridColumn
            // 
            this.dirtyJobsDestinationPathGridColumn.Caption = "Zielpfad";
            this.dirtyJobsDestinationPathGridColumn.FieldName = "DestinationPath";
            this.dirtyJobsDestinationPathGridColumn.Name = "dirtyJobsDestinationPathGridColumn";
            this.dirtyJobsDestinationPathGridColumn.Visible = true;
            this.dirtyJobsDestinationPathGridColumn.VisibleIndex = 5;
            this.dirtyJobsDestinationPathGridColumn.Width = 115;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonClose);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 478);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(644, 44);
            this.formBottomPanel1.TabIndex = 14;
            // 
            // RawDirtyBuildItemsForm
            // 
            this.AcceptButton = this.buttonClose;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(644, 522);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.webSettingsTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RawDirtyBuildItemsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Geänderte Seiten und Dateien";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rawDirtyBuildItemsForm_FormClosing);
            this.Load += new System.EventHandler(this.rawDirtyBuildItemsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDetailsPanel)).EndInit();
            this.RenderQueueItemDetailsPanel.ResumeLayout(false);
            this.RenderQueueItemDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemIDTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemIDTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemTypeTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemTypeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDateTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemSourcePathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemSourcePathTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RenderQueueItemDestinationPathTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesDisplayModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsDisplayModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webSettingsTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyPagesGridView)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
            this.myGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dirtyJobsGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonClose;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl RenderItemCountLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupBox4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl RenderQueueItemDetailsPanel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit RenderQueueItemIDTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label16;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label17;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label18;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label19;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit RenderQueueItemTypeTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit RenderQueueItemDateTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit RenderQueueItemSourcePathTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit RenderQueueItemDestinationPathTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label20;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemoveAllRenderQueueItems;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit dirtyJobsDisplayModeComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl xtraTabControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage xtraTabPage2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit dirtyPagesDisplayModeComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl dirtyPagesGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView dirtyPagesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyPageNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyPagePathGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyPageIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyPageDateGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl dirtyJobsGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView dirtyJobsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyJobsIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyJobsNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyJobsTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyJobsDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyJobsSourcePathGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dirtyJobsDestinationPathGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl webSettingsTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs myGroupControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs groupControl1;
    }
}
