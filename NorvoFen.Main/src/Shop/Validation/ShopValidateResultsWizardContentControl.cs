/*
 * Lists shop validation results in a grid that shows each item's Title, and lets the user act on
 * the one selected result. SetData binds the list, and Init must run before use to apply the skin
 * text color and initialize the grid view. Each selection or focus change calls PerformUpdateUI,
 * and DoUpdateUI then decides whether Goto is enabled and whether Fix and Details are visible.
 * Only one selected data row that carries the matching action or description turns these on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;

namespace NorvoFen.Main.Shop.Validation
{
	public class ShopValidateResultsWizardContentControl : DevExpressXtraUserControlBase
	{
		private MyColoredHyperLinkEdit buttonDetailsDialog;
		private MyGridControl linksGridControl;
		private MyGridView linksGridView;
		private GridColumn nameGridColumn;
		private MySimpleButton buttonGoto;
		private MySimpleButton buttonFixIt;
		private System.ComponentModel.IContainer components = null;

		public ShopValidateResultsWizardContentControl()
		{
			InitializeComponent();
		}

		public void Init()
		{
			buttonDetailsDialog.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			linksGridView.Init();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips all state updates in design mode, while the host is exiting, or when
			// UuiController declines this update.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// The && chain short-circuits, so GetSelectedRows()[0] is read only when exactly
				// one row is selected, and the cast runs only after IsDataRow has ruled out
				// non-data rows.
				buttonGoto.Enabled =
					linksGridView.SelectedRowsCount == 1 &&
					linksGridView.IsDataRow(linksGridView.GetSelectedRows()[0]) &&
					((ShopValidationResultItem)linksGridView.GetRow(linksGridView.GetSelectedRows()[0])).GotoOrOpenAction != null;

				buttonFixIt.Visible =
					linksGridView.SelectedRowsCount == 1 &&
					linksGridView.IsDataRow(linksGridView.GetSelectedRows()[0]) &&
					((ShopValidationResultItem)linksGridView.GetRow(linksGridView.GetSelectedRows()[0])).FixAction != null;

				buttonDetailsDialog.Visible =
					linksGridView.SelectedRowsCount == 1 &&
					linksGridView.IsDataRow(linksGridView.GetSelectedRows()[0]) &&
					!String.IsNullOrWhiteSpace(((ShopValidationResultItem)linksGridView.GetRow(linksGridView.GetSelectedRows()[0])).Description);
			}
		}

		public void SetData(List<ShopValidationResultItem> items)
		{
			linksGridControl.DataSource = items;
		}

		private void linksGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void linksGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void buttonGoto_Click(object sender, EventArgs e)
		{
			// Relies on DoUpdateUI having enabled this button only for a single selected data row
			// whose GotoOrOpenAction is set.
			int handle = linksGridView.GetSelectedRows()[0];
			ShopValidationResultItem resultItem = (ShopValidationResultItem)linksGridView.GetRow(handle);

			resultItem.GotoOrOpenAction();
		}

		private void linksGridView_DoubleClick(object sender, EventArgs e)
		{
			// Recomputes button state first, so Enabled matches the selection the double-click
			// just made.
			PerformUpdateUI(null);

			if (buttonGoto.Enabled)
			{
				buttonGoto.PerformClick();
			}
		}

		private void buttonDetailsDialog_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Marks the event handled to suppress the editor's own link handling for the "Details"
			// text.
			e.Handled = true;
			ShopValidationResultItem resultItem = (ShopValidationResultItem)linksGridView.GetRow(linksGridView.GetSelectedRows()[0]);

			// Shows the description in a modal form that takes the link text as its caption, and
			// disposes the form when it closes.
			using (TextBoxForm f = new TextBoxForm(resultItem.Description, buttonDetailsDialog.Text, 0, null))
				f.ShowDialog(this);
		}

		private void buttonFixIt_Click(object sender, EventArgs e)
		{
			int handle = linksGridView.GetSelectedRows()[0];
			ShopValidationResultItem resultItem = (ShopValidationResultItem)linksGridView.GetRow(handle);

			// The action runs before the row is deleted, so if FixAction throws, the row stays in
			// the grid.
			resultItem.FixAction();
			linksGridView.DeleteRow(handle);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonDetailsDialog = new MyColoredHyperLinkEdit();
			this.linksGridControl = new MyGridControl();
			this.linksGridView = new MyGridView();
			this.nameGridColumn = new GridColumn();
			this.buttonGoto = new MySimpleButton();
			this.buttonFixIt = new MySimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.buttonDetailsDialog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonDetailsDialog
			// 
			this.buttonDetailsDialog.AllowAutoWidth = true;
			this.buttonDetailsDialog.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonDetailsDialog.CausesValidation = false;
			this.buttonDetailsDialog.EditValue = "Details";
			this.buttonDetailsDialog.HoverColor = System.Drawing.Color.Empty;
			this.buttonDetailsDialog.Location = new System.Drawing.Point(452, 343);
			this.buttonDetailsDialog.Name = "buttonDetailsDialog";
			this.buttonDetailsDialog.Properties.AllowFocused = false;
			this.buttonDetailsDialog.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonDetailsDialog.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonDetailsDialog.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDetailsDialog.Properties.Appearance.Options.UseBackColor = true;
			this.buttonDetailsDialog.Properties.Appearance.Options.UseFont = true;
			this.buttonDetailsDialog.Properties.Appearance.Options.UseForeColor = true;
			this.buttonDetailsDialog.Properties.BorderStyle = BorderStyles.NoBorder;
			this.buttonDetailsDialog.Properties.ReadOnly = true;
			this.buttonDetailsDialog.Size = new System.Drawing.Size(47, 24);
			this.buttonDetailsDialog.TabIndex = 7;
			this.buttonDetailsDialog.TabStop = false;
			this.buttonDetailsDialog.OpenLink += new OpenLinkEventHandler(this.buttonDetailsDialog_OpenLink);
			// 
			// linksGridControl
			// 
			this.linksGridControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.linksGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridControl.Location = new System.Drawing.Point(0, 0);
			this.linksGridControl.MainView = this.linksGridView;
			this.linksGridControl.Name = "linksGridControl";
			this.linksGridControl.Size = new System.Drawing.Size(499, 334);
			this.linksGridControl.TabIndex = 4;
			this.linksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.linksGridView});
			// 
			// linksGridView
			// 
			this.linksGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.nameGridColumn});
			this.linksGridView.EmptyText = "Keine Elemente";
			this.linksGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.linksGridView.GridControl = this.linksGridControl;
			this.linksGridView.Name = "linksGridView";
			this.linksGridView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
			this.linksGridView.OptionsBehavior.Editable = false;
			this.linksGridView.OptionsCustomization.AllowColumnMoving = false;
			this.linksGridView.OptionsCustomization.AllowFilter = false;
			this.linksGridView.OptionsCustomization.AllowGroup = false;
			this.linksGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.linksGridView.OptionsDetail.EnableMasterViewMode = false;
			this.linksGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.linksGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.linksGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.linksGridView.OptionsView.EnableAppearanceOddRow = true;
			this.linksGridView.OptionsView.ShowColumnHeaders = false;
			this.linksGridView.OptionsView.ShowGroupPanel = false;
			this.linksGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.linksGridView.OptionsView.ShowIndicator = false;
			this.linksGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.linksGridView.SelectionChanged += new SelectionChangedEventHandler(this.linksGridView_SelectionChanged);
			this.linksGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.linksGridView_FocusedRowChanged);
			this.linksGridView.DoubleClick += new System.EventHandler(this.linksGridView_DoubleClick);
			// 
			// nameGridColumn
			// 
			this.nameGridColumn.Caption = "Name";
			this.nameGridColumn.FieldName = "Title";
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.Visible = true;
			this.nameGridColumn.VisibleIndex = 0;
			this.nameGridColumn.Width = 110;
			// 
			// buttonGoto
			// 
			this.buttonGoto.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonGoto.Appearance.Options.UseFont = true;
			this.buttonGoto.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonGoto.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.Location = new System.Drawing.Point(0, 341);
			this.buttonGoto.Name = "buttonGoto";
			this.buttonGoto.Size = new System.Drawing.Size(93, 26);
			this.buttonGoto.TabIndex = 5;
			this.buttonGoto.Text = "GEHE ZU";
			this.buttonGoto.WantDrawFocusRectangle = true;
			this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
			// 
			// buttonFixIt
			// 
			this.buttonFixIt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonFixIt.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonFixIt.Appearance.Options.UseFont = true;
			this.buttonFixIt.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonFixIt.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.buttonFixIt.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonFixIt.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonFixIt.Location = new System.Drawing.Point(99, 341);
			this.buttonFixIt.Name = "buttonFixIt";
			this.buttonFixIt.Size = new System.Drawing.Size(93, 26);
			this.buttonFixIt.TabIndex = 6;
			this.buttonFixIt.Text = "KORRIGIEREN";
			this.buttonFixIt.WantDrawFocusRectangle = true;
			this.buttonFixIt.Click += new System.EventHandler(this.buttonFixIt_Click);
			// 
			// ShopValidateResultsWizardContentControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.buttonDetailsDialog);
			this.Controls.Add(this.linksGridControl);
			this.Controls.Add(this.buttonGoto);
			this.Controls.Add(this.buttonFixIt);
			this.Name = "ShopValidateResultsWizardContentControl";
			this.Size = new System.Drawing.Size(499, 367);
			((System.ComponentModel.ISupportInitialize)(this.buttonDetailsDialog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
