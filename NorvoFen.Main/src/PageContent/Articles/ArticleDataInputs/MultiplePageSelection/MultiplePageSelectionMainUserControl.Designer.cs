using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MultiplePageSelection
{
	partial class MultiplePageSelectionMainUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiplePageSelectionMainUserControl));
			buttonAdd = new MyFormFooterSimpleButton();
			buttonDelete = new MyFormFooterSimpleButton();
			includePagesGridControl = new MyGridControl();
			includePagesGridView = new MyGridView();
			pageGridColumn = new GridColumn();
			withChildrenGridColumn = new GridColumn();
			pathGridColumn = new GridColumn();
			((System.ComponentModel.ISupportInitialize)includePagesGridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)includePagesGridView).BeginInit();
			SuspendLayout();
			// 
			// buttonAdd
			// 
			buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonAdd.Appearance.Options.UseFont = true;
			buttonAdd.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			buttonAdd.ImageOptions.Location = ImageLocation.MiddleCenter;
			buttonAdd.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonAdd.ImageOptions.SvgImage");
			buttonAdd.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonAdd.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonAdd.Location = new System.Drawing.Point(0, 287);
			buttonAdd.Name = "buttonAdd";
			buttonAdd.ShowFocusRectangle = DefaultBoolean.False;
			buttonAdd.Size = new System.Drawing.Size(26, 26);
			buttonAdd.TabIndex = 1;
			buttonAdd.TabStop = false;
			buttonAdd.ToolTip = "Seite hinzufügen";
			buttonAdd.Click += buttonAddPage_Click;
			// 
			// buttonDelete
			// 
			buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			buttonDelete.Appearance.Options.UseFont = true;
			buttonDelete.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			buttonDelete.ImageOptions.Location = ImageLocation.MiddleCenter;
			buttonDelete.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonDelete.ImageOptions.SvgImage");
			buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonDelete.Location = new System.Drawing.Point(29, 287);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.ShowFocusRectangle = DefaultBoolean.False;
			buttonDelete.Size = new System.Drawing.Size(26, 26);
			buttonDelete.TabIndex = 2;
			buttonDelete.TabStop = false;
			buttonDelete.ToolTip = "Seite entfernen";
			buttonDelete.Click += buttonRemovePage_Click;
			// 
			// includePagesGridControl
			// 
			includePagesGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			includePagesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridControl.Location = new System.Drawing.Point(0, 0);
			includePagesGridControl.MainView = includePagesGridView;
			includePagesGridControl.Name = "includePagesGridControl";
			includePagesGridControl.Size = new System.Drawing.Size(449, 280);
			includePagesGridControl.TabIndex = 0;
			includePagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { includePagesGridView });
			// 
			// includePagesGridView
			// 
			includePagesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			includePagesGridView.BorderStyle = BorderStyles.Simple;
			includePagesGridView.Columns.AddRange(new GridColumn[] { pageGridColumn, withChildrenGridColumn, pathGridColumn });
			includePagesGridView.EmptyText = "Keine Elemente";
			includePagesGridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
			includePagesGridView.GridControl = includePagesGridControl;
			includePagesGridView.GroupFormat = "[#image]{1} {2}";
			includePagesGridView.Name = "includePagesGridView";
			includePagesGridView.OptionsBehavior.AllowIncrementalSearch = true;
			includePagesGridView.OptionsBehavior.AutoExpandAllGroups = true;
			includePagesGridView.OptionsBehavior.Editable = false;
			includePagesGridView.OptionsCustomization.AllowFilter = false;
			includePagesGridView.OptionsCustomization.AllowGroup = false;
			includePagesGridView.OptionsDetail.EnableMasterViewMode = false;
			includePagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			includePagesGridView.OptionsView.EnableAppearanceEvenRow = true;
			includePagesGridView.OptionsView.EnableAppearanceOddRow = true;
			includePagesGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
			includePagesGridView.OptionsView.ShowGroupPanel = false;
			includePagesGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
			includePagesGridView.OptionsView.ShowIndicator = false;
			includePagesGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
			includePagesGridView.SelectionChanged += includePagesGridView_SelectionChanged;
			includePagesGridView.FocusedRowChanged += includePagesGridView_FocusedRowChanged;
			// 
			// pageGridColumn
			// 
			pageGridColumn.Caption = "Seite";
			pageGridColumn.FieldName = "PageName";
			pageGridColumn.Name = "pageGridColumn";
			pageGridColumn.Visible = true;
			pageGridColumn.VisibleIndex = 0;
			// 
			// withChildrenGridColumn
			// 
			withChildrenGridColumn.Caption = "Unterg. Seiten";
			withChildrenGridColumn.FieldName = "DeepName";
			withChildrenGridColumn.Name = "withChildrenGridColumn";
			withChildrenGridColumn.OptionsColumn.AllowMove = false;
			withChildrenGridColumn.OptionsColumn.AllowShowHide = false;
			withChildrenGridColumn.OptionsColumn.AllowSize = false;
			withChildrenGridColumn.OptionsColumn.FixedWidth = true;
			withChildrenGridColumn.Visible = true;
			withChildrenGridColumn.VisibleIndex = 1;
			withChildrenGridColumn.Width = 120;
			// 
			// pathGridColumn
			// 
			pathGridColumn.Caption = "Pfad";
			pathGridColumn.FieldName = "Path";
			pathGridColumn.Name = "pathGridColumn";
			pathGridColumn.OptionsColumn.AllowMove = false;
			pathGridColumn.Visible = true;
			pathGridColumn.VisibleIndex = 2;
			pathGridColumn.Width = 108;
			// 
			// MultiplePageSelectionMainUserControl
			// 
			Appearance.BackColor = System.Drawing.Color.Transparent;
			Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(buttonAdd);
			Controls.Add(buttonDelete);
			Controls.Add(includePagesGridControl);
			Name = "MultiplePageSelectionMainUserControl";
			Size = new System.Drawing.Size(449, 313);
			((System.ComponentModel.ISupportInitialize)includePagesGridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)includePagesGridView).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
