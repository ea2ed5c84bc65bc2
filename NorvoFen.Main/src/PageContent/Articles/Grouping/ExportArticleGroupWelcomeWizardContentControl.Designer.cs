namespace NorvoFen.Main.PageContent.Articles.Grouping
{
	partial class ExportArticleGroupWelcomeWizardContentControl
	{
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.articlesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
			this.articlesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
			this.containerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.paragraphGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.typeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.areaComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.areaComboBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// articlesGridControl
			// 
			this.articlesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.articlesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.articlesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridControl.Location = new System.Drawing.Point(0, 59);
			this.articlesGridControl.MainView = this.articlesGridView;
			this.articlesGridControl.Name = "articlesGridControl";
			this.articlesGridControl.Size = new System.Drawing.Size(429, 300);
			this.articlesGridControl.TabIndex = 6;
			this.articlesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.articlesGridView});
			// 
			// articlesGridView
			// 
			this.articlesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.articlesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.containerGridColumn,
            this.paragraphGridColumn,
            this.columnGridColumn,
            this.nameGridColumn,
            this.typeGridColumn});
			this.articlesGridView.EmptyText = "Keine Elemente";
			this.articlesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.articlesGridView.GridControl = this.articlesGridControl;
			this.articlesGridView.GroupCount = 3;
			this.articlesGridView.GroupFormat = "[#image]{1} {2}";
			this.articlesGridView.Name = "articlesGridView";
			this.articlesGridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.articlesGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.articlesGridView.OptionsBehavior.Editable = false;
			this.articlesGridView.OptionsCustomization.AllowFilter = false;
			this.articlesGridView.OptionsCustomization.AllowGroup = false;
			this.articlesGridView.OptionsCustomization.AllowSort = false;
			this.articlesGridView.OptionsDetail.EnableMasterViewMode = false;
			this.articlesGridView.OptionsFilter.AllowFilterEditor = false;
			this.articlesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.articlesGridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.articlesGridView.OptionsSelection.MultiSelect = true;
			this.articlesGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.articlesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
			this.articlesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.articlesGridView.OptionsView.ShowGroupPanel = false;
			this.articlesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.articlesGridView.OptionsView.ShowIndicator = false;
			this.articlesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.articlesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.containerGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.paragraphGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.columnGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.articlesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articlesGridView_SelectionChanged);
			// 
			// containerGridColumn
			// 
			this.containerGridColumn.Caption = "Container";
			this.containerGridColumn.FieldName = "Container";
			this.containerGridColumn.Name = "containerGridColumn";
			this.containerGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// paragraphGridColumn
			// 
			this.paragraphGridColumn.Caption = "Reihe";
			this.paragraphGridColumn.FieldName = "Paragraph";
			this.paragraphGridColumn.Name = "paragraphGridColumn";
			this.paragraphGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// columnGridColumn
			// 
			this.columnGridColumn.Caption = "Spalte";
			this.columnGridColumn.FieldName = "Column";
			this.columnGridColumn.Name = "columnGridColumn";
			this.columnGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// nameGridColumn
			// 
			this.nameGridColumn.Caption = "Name";
			this.nameGridColumn.FieldName = "ArticleName";
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.OptionsColumn.AllowEdit = false;
			this.nameGridColumn.OptionsColumn.AllowMove = false;
			this.nameGridColumn.OptionsColumn.AllowShowHide = false;
			this.nameGridColumn.OptionsColumn.AllowSize = false;
			this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.nameGridColumn.OptionsColumn.ReadOnly = true;
			this.nameGridColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.nameGridColumn.Visible = true;
			this.nameGridColumn.VisibleIndex = 1;
			this.nameGridColumn.Width = 270;
			// 
			// typeGridColumn
			// 
			this.typeGridColumn.Caption = "Typ";
			this.typeGridColumn.FieldName = "ArticleType";
			this.typeGridColumn.Name = "typeGridColumn";
			this.typeGridColumn.OptionsColumn.AllowEdit = false;
			this.typeGridColumn.OptionsColumn.AllowMove = false;
			this.typeGridColumn.OptionsColumn.AllowShowHide = false;
			this.typeGridColumn.OptionsColumn.AllowSize = false;
			this.typeGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.typeGridColumn.OptionsColumn.ReadOnly = true;
			this.typeGridColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.typeGridColumn.Visible = true;
			this.typeGridColumn.VisibleIndex = 2;
			this.typeGridColumn.Width = 150;
			// 
			// areaComboBox
			// 
			this.areaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.areaComboBox.CueText = null;
			this.areaComboBox.DisplayMember = null;
			this.areaComboBox.Location = new System.Drawing.Point(0, 22);
			this.areaComboBox.Name = "areaComboBox";
			this.areaComboBox.Properties.AllowFocused = false;
			this.areaComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.areaComboBox.Properties.Appearance.Options.UseFont = true;
			this.areaComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.areaComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.areaComboBox.Properties.AutoHeight = false;
			this.areaComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.areaComboBox.Properties.DropDownRows = 20;
			this.areaComboBox.Properties.NullValuePrompt = null;
			this.areaComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.areaComboBox.Size = new System.Drawing.Size(429, 30);
			this.areaComboBox.TabIndex = 5;
			this.areaComboBox.SelectedIndexChanged += new System.EventHandler(this.areaComboBox_SelectedIndexChanged);
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(47, 19);
			this.myLabelControl1.TabIndex = 4;
			this.myLabelControl1.Text = "Bereich:";
			// 
			// ExportArticleGroupWelcomeWizardContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.articlesGridControl);
			this.Controls.Add(this.areaComboBox);
			this.Controls.Add(this.myLabelControl1);
			this.Name = "ExportArticleGroupWelcomeWizardContentControl";
			this.Size = new System.Drawing.Size(429, 359);
			((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.areaComboBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl articlesGridControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView articlesGridView;
		private DevExpress.XtraGrid.Columns.GridColumn containerGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn paragraphGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn columnGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn typeGridColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit areaComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
	}
}
