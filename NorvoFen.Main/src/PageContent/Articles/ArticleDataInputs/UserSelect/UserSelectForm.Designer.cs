using System.ComponentModel;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.UserSelect
{
    partial class UserSelectForm
    {
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNoUser;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
        private global::NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel2;
        private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridControl usersGridControl;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridView usersGridView;
        private global::DevExpress.XtraGrid.Columns.GridColumn userCategoryGridColumn;
        private global::DevExpress.XtraGrid.Columns.GridColumn userNameGridColumn;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridControl groupsGridControl;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridView groupsGridView;
        private global::DevExpress.XtraGrid.Columns.GridColumn groupCategoryGridColumn;
        private global::DevExpress.XtraGrid.Columns.GridColumn groupNameGridColumn;
        private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.buttonNoUser = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.groupsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.groupsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.groupCategoryGridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.groupNameGridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.panel2 = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.usersGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.usersGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.userCategoryGridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.userNameGridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.formBottomPanel1 = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new global::NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.tableLayoutPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupsGridControl)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupsGridView)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.usersGridControl)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.usersGridView)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonNoUser
            // 
            this.buttonNoUser.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.buttonNoUser.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.buttonNoUser.Appearance.Options.UseFont = true;
            this.buttonNoUser.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonNoUser.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonNoUser.ImageOptions.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
            this.buttonNoUser.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNoUser.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNoUser.Location = new System.Drawing.Point(102, 9);
            this.buttonNoUser.Name = "buttonNoUser";
            this.buttonNoUser.Size = new System.Drawing.Size(93, 26);
            this.buttonNoUser.TabIndex = 0;
            this.buttonNoUser.Text = "&KEIN";
            this.buttonNoUser.WantDrawFocusRectangle = true;
            this.buttonNoUser.Click += new global::System.EventHandler(this.buttonNoUser_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(201, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(300, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(16, 16);
            this.tableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 285);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.groupsGridControl);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new global::System.Windows.Forms.Padding(0, 0, 8, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(183, 285);
            this.panel1.TabIndex = 0;
            // 
            // groupsGridControl
            // 
            this.groupsGridControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupsGridControl.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridControl.Location = new System.Drawing.Point(0, 0);
            this.groupsGridControl.MainView = this.groupsGridView;
            this.groupsGridControl.Name = "groupsGridControl";
            this.groupsGridControl.Size = new System.Drawing.Size(183, 285);
            this.groupsGridControl.TabIndex = 0;
            this.groupsGridControl.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.groupsGridView});
            // 
            // groupsGridView
            // 
            this.groupsGridView.Appearance.Empty.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.EvenRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.FocusedCell.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.FocusedRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.GroupPanel.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.GroupRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.OddRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.Row.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Appearance.SelectedRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.groupsGridView.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.groupCategoryGridColumn,
            this.groupNameGridColumn});
            this.groupsGridView.EmptyText = "Keine Elemente";
            this.groupsGridView.FocusRectStyle = global::DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.groupsGridView.GridControl = this.groupsGridControl;
            this.groupsGridView.GroupCount = 1;
            this.groupsGridView.GroupFormat = "[#image]{1} {2}";
            this.groupsGridView.Name = "groupsGridView";
            this.groupsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.groupsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.groupsGridView.OptionsBehavior.Editable = false;
            this.groupsGridView.OptionsCustomization.AllowFilter = false;
            this.groupsGridView.OptionsCustomization.AllowGroup = false;
            this.groupsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.groupsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.groupsGridView.OptionsSelection.MultiSelect = true;
            this.groupsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.groupsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.groupsGridView.OptionsView.GroupFooterShowMode = global::DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.groupsGridView.OptionsView.ShowGroupPanel = false;
            this.groupsGridView.OptionsView.ShowHorizontalLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.groupsGridView.OptionsView.ShowIndicator = false;
            this.groupsGridView.OptionsView.ShowVerticalLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.groupsGridView.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.groupCategoryGridColumn, global::DevExpress.Data.ColumnSortOrder.Ascending)});
            this.groupsGridView.SelectionChanged += new global::DevExpress.Data.SelectionChangedEventHandler(this.groupsGridView_SelectionChanged);
            this.groupsGridView.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.groupsGridView_FocusedRowChanged);
            // 
            // groupCategoryGridColumn
            // 
            this.groupCategoryGridColumn.Caption = "Category";
            this.groupCategoryGridColumn.FieldName = "CategoryName";
            this.groupCategoryGridColumn.Name = "groupCategoryGridColumn";
            this.groupCategoryGridColumn.Visible = true;
            this.groupCategoryGridColumn.VisibleIndex = 1;
            // 
            // groupNameGridColumn
            // 
            this.groupNameGridColumn.Caption = "Benutzergruppen";
            this.groupNameGridColumn.FieldName = "Name";
            this.groupNameGridColumn.Name = "groupNameGridColumn";
            this.groupNameGridColumn.Visible = true;
            this.groupNameGridColumn.VisibleIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.panel2.Appearance.Options.UseBackColor = true;
            this.panel2.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.usersGridControl);
            this.panel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(191, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new global::System.Windows.Forms.Padding(8, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(191, 285);
            this.panel2.TabIndex = 1;
            // 
            // usersGridControl
            // 
            this.usersGridControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.usersGridControl.Font = new global::System.Drawing.Font("Segoe UI", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridControl.Location = new System.Drawing.Point(8, 0);
            this.usersGridControl.MainView = this.usersGridView;
            this.usersGridControl.Name = "usersGridControl";
            this.usersGridControl.Size = new System.Drawing.Size(183, 285);
            this.usersGridControl.TabIndex = 0;
            this.usersGridControl.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.usersGridView});
            // 
            // usersGridView
            // 
            this.usersGridView.Appearance.Empty.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.EvenRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.FocusedCell.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.FocusedRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.GroupPanel.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.GroupRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.OddRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.Row.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Appearance.SelectedRow.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.usersGridView.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.userCategoryGridColumn,
            this.userNameGridColumn});
            this.usersGridView.EmptyText = "Keine Elemente";
            this.usersGridView.FocusRectStyle = global::DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.usersGridView.GridControl = this.usersGridControl;
            this.usersGridView.GroupCount = 1;
            this.usersGridView.GroupFormat = "[#image]{1} {2}";
            this.usersGridView.Name = "usersGridView";
            this.usersGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.usersGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.usersGridView.OptionsBehavior.Editable = false;
            this.usersGridView.OptionsCustomization.AllowFilter = false;
            this.usersGridView.OptionsCustomization.AllowGroup = false;
            this.usersGridView.OptionsDetail.EnableMasterViewMode = false;
            this.usersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.usersGridView.OptionsSelection.MultiSelect = true;
            this.usersGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.usersGridView.OptionsView.EnableAppearanceOddRow = true;
            this.usersGridView.OptionsView.GroupFooterShowMode = global::DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.usersGridView.OptionsView.ShowGroupPanel = false;
            this.usersGridView.OptionsView.ShowHorizontalLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.usersGridView.OptionsView.ShowIndicator = false;
            this.usersGridView.OptionsView.ShowVerticalLines = global::DevExpress.Utils.DefaultBoolean.False;
            this.usersGridView.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.userCategoryGridColumn, global::DevExpress.Data.ColumnSortOrder.Ascending)});
            this.usersGridView.SelectionChanged += new global::DevExpress.Data.SelectionChangedEventHandler(this.usersGridView_SelectionChanged);
            this.usersGridView.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.usersGridView_FocusedRowChanged);
            this.usersGridView.DoubleClick += new global::System.EventHandler(this.usersListView_DoubleClick);
            // 
            // userCategoryGridColumn
            // 
            this.userCategoryGridColumn.Caption = "Category";
            this.userCategoryGridColumn.FieldName = "CategoryName";
            this.userCategoryGridColumn.Name = "userCategoryGridColumn";
            this.userCategoryGridColumn.Visible = true;
            this.userCategoryGridColumn.VisibleIndex = 1;
            // 
            // userNameGridColumn
            // 
            this.userNameGridColumn.Caption = "Benutzer in Gruppe";
            this.userNameGridColumn.FieldName = "NameIntelli";
            this.userNameGridColumn.Name = "userNameGridColumn";
            this.userNameGridColumn.Visible = true;
            this.userNameGridColumn.VisibleIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            this.panelControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new global::System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(414, 317);
            this.panelControl1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonNoUser);
            this.formBottomPanel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new global::System.Drawing.Font("Segoe UI", 17F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 318);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(414, 44);
            this.formBottomPanel1.TabIndex = 6;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new global::System.Drawing.Font("Segoe UI Semibold", 17F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(414, 1);
            this.formTopHorizontalLine.TabIndex = 7;
            // 
            // UserSelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new global::System.Drawing.Size(414, 362);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new global::System.Drawing.Font("Segoe UI", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(420, 390);
            this.Name = "UserSelectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benutzer auswählen";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.UserSelectForm_FormClosing);
            this.Load += new global::System.EventHandler(this.UserSelectForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.groupsGridControl)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupsGridView)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.usersGridControl)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.usersGridView)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
