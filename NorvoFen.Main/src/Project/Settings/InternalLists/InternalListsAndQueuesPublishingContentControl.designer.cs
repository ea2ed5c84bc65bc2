namespace NorvoFen.Main.Project.Settings.InternalLists
{
	partial class InternalListsAndQueuesPublishingContentControl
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
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.publishingGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.publishingGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.publishingIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.publishingPathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdRemovePublishItem = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.CmdRemovePublishItemsAll = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.publishingGridControl);
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(413, 363);
            this.panelControl1.TabIndex = 3;
            // 
            // publishingGridControl
            // 
            this.publishingGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.publishingGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridControl.Location = new System.Drawing.Point(0, 0);
            this.publishingGridControl.MainView = this.publishingGridView;
            this.publishingGridControl.Name = "publishingGridControl";
            this.publishingGridControl.Size = new System.Drawing.Size(413, 363);
            this.publishingGridControl.TabIndex = 3;
            this.publishingGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.publishingGridView});
            // 
            // publishingGridView
            // 
            this.publishingGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.publishingGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.publishingIDGridColumn,
            this.publishingTypeGridColumn,
            this.publishingDateGridColumn,
            this.publishingPathGridColumn});
            this.publishingGridView.EmptyText = "Keine Elemente";
            this.publishingGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.publishingGridView.GridControl = this.publishingGridControl;
            this.publishingGridView.Name = "publishingGridView";
            this.publishingGridView.OptionsBehavior.Editable = false;
            this.publishingGridView.OptionsCustomization.AllowColumnMoving = false;
            this.publishingGridView.OptionsCustomization.AllowFilter = false;
            this.publishingGridView.OptionsCustomization.AllowGroup = false;
            this.publishingGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.publishingGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.publishingGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.publishingGridView.OptionsView.ColumnAutoWidth = false;
            this.publishingGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.publishingGridView.OptionsView.EnableAppearanceOddRow = true;
            this.publishingGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.publishingGridView.OptionsView.ShowGroupPanel = false;
            this.publishingGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.publishingGridView.OptionsView.ShowIndicator = false;
            this.publishingGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.publishingGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.publishingGridView_SelectionChanged);
            this.publishingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.publishingGridView_FocusedRowChanged);
            this.publishingGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.publishingGridView_CustomColumnDisplayText);
            // 
            // publishingIDGridColumn
            // 
            this.publishingIDGridColumn.Caption = "ID";
            this.publishingIDGridColumn.FieldName = "ID";
            this.publishingIDGridColumn.Name = "publishingIDGridColumn";
            this.publishingIDGridColumn.OptionsColumn.AllowMove = false;
            this.publishingIDGridColumn.OptionsColumn.AllowShowHide = false;
            this.publishingIDGridColumn.OptionsColumn.AllowSize = false;
            this.publishingIDGridColumn.OptionsColumn.FixedWidth = true;
            this.publishingIDGridColumn.Visible = true;
            this.publishingIDGridColumn.VisibleIndex = 0;
            this.publishingIDGridColumn.Width = 80;
            // 
            // publishingTypeGridColumn
            // 
            this.publishingTypeGridColumn.Caption = "Typ";
            this.publishingTypeGridColumn.FieldName = "Type";
            this.publishingTypeGridColumn.Name = "publishingTypeGridColumn";
            this.publishingTypeGridColumn.OptionsColumn.AllowMove = false;
            this.publishingTypeGridColumn.OptionsColumn.AllowShowHide = false;
            this.publishingTypeGridColumn.OptionsColumn.AllowSize = false;
            this.publishingTypeGridColumn.OptionsColumn.FixedWidth = true;
            this.publishingTypeGridColumn.Visible = true;
            this.publishingTypeGridColumn.VisibleIndex = 1;
            this.publishingTypeGridColumn.Width = 80;
            // 
            // publishingDateGridColumn
            // 
            this.publishingDateGridColumn.Caption = "Datum";
            this.publishingDateGridColumn.FieldName = "Date";
            this.publishingDateGridColumn.MinWidth = 140;
            this.publishingDateGridColumn.Name = "publishingDateGridColumn";
            this.publishingDateGridColumn.OptionsColumn.AllowMove = false;
            this.publishingDateGridColumn.OptionsColumn.AllowShowHide = false;
            this.publishingDateGridColumn.OptionsColumn.AllowSize = false;
            this.publishingDateGridColumn.OptionsColumn.FixedWidth = true;
            this.publishingDateGridColumn.Visible = true;
            this.publishingDateGridColumn.VisibleIndex = 2;
            this.publishingDateGridColumn.Width = 140;
            // 
            // publishingPathGridColumn
            // 
            this.publishingPathGridColumn.Caption = "Pfad";
            this.publishingPathGridColumn.FieldName = "Path";
            this.publishingPathGridColumn.Name = "publishingPathGridColumn";
            this.publishingPathGridColumn.Visible = true;
            this.publishingPathGridColumn.VisibleIndex = 3;
            this.publishingPathGridColumn.Width = 20;
            // 
            // CmdRemovePublishItem
            // 
            this.CmdRemovePublishItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemovePublishItem.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemovePublishItem.Appearance.Options.UseFont = true;
            this.CmdRemovePublishItem.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdRemovePublishItem.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdRemovePublishItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePublishItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemovePublishItem.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItem.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItem.Location = new System.Drawing.Point(422, 0);
            this.CmdRemovePublishItem.Name = "CmdRemovePublishItem";
            this.CmdRemovePublishItem.Size = new System.Drawing.Size(93, 26);
            this.CmdRemovePublishItem.TabIndex = 4;
            this.CmdRemovePublishItem.Text = "&ENTFERNEN";
            this.CmdRemovePublishItem.WantDrawFocusRectangle = true;
            this.CmdRemovePublishItem.Click += new System.EventHandler(this.CmdRemovePublishItem_Click);
            // 
            // CmdRemovePublishItemsAll
            // 
            this.CmdRemovePublishItemsAll.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePublishItemsAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemovePublishItemsAll.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.CmdRemovePublishItemsAll.Appearance.Options.UseFont = true;
            this.CmdRemovePublishItemsAll.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.CmdRemovePublishItemsAll.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdRemovePublishItemsAll.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdRemovePublishItemsAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmdRemovePublishItemsAll.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItemsAll.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdRemovePublishItemsAll.Location = new System.Drawing.Point(422, 33);
            this.CmdRemovePublishItemsAll.Name = "CmdRemovePublishItemsAll";
            this.CmdRemovePublishItemsAll.Size = new System.Drawing.Size(93, 26);
            this.CmdRemovePublishItemsAll.TabIndex = 5;
            this.CmdRemovePublishItemsAll.Text = "&ALLE ENTF.";
            this.CmdRemovePublishItemsAll.ToolTip = "Strg+A zum Leeren <i>aller</i> Listen";
            this.CmdRemovePublishItemsAll.WantDrawFocusRectangle = true;
            this.CmdRemovePublishItemsAll.Click += new System.EventHandler(this.CmdRemovePublishItemsAll_Click);
            // 
            // InternalListsAndQueuesPublishingContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.CmdRemovePublishItem);
            this.Controls.Add(this.CmdRemovePublishItemsAll);
            this.Name = "InternalListsAndQueuesPublishingContentControl";
            this.Size = new System.Drawing.Size(515, 363);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishingGridView)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl publishingGridControl;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView publishingGridView;
		private DevExpress.XtraGrid.Columns.GridColumn publishingIDGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn publishingTypeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn publishingDateGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn publishingPathGridColumn;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemovePublishItem;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdRemovePublishItemsAll;
	}
}
