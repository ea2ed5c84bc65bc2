/*
 * Shows a fixed dialog listing the macros of one category as name/value rows. Initialize binds the
 * host's macro list to the grid. A right-click on a row selects that row and opens a menu. The
 * menu can copy the name as "$(name)", copy the value, or open the value through the host. Those
 * three items read GetSelectedRows()[0]. DoUpdateUI therefore enables them only when exactly one
 * row is selected, and it is re-run on load, on selection or focus change, and just before the
 * menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.State.XmlState;
using SolsaRel.Skinning.CustomListView;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Container;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Zeta.EnterpriseLibrary.Common.Collections;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomBase;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomGrid;
using NorvoFen.RuntimeGui.ExtendedGrid;

namespace NorvoFen.Main.UI.Tools
{
	public class FileMacrosForm : SolsaRel.General.Base.DevExpressXtraFormBase
	{
		//--------------------------------------------------
		private System.ComponentModel.IContainer components;
		private MyPanelControl panel1;
		private MySimpleButton buttonOK;
		private MyGridControl macrosGridControl;
		private MyGridView macrosGridView;
		private GridColumn valueGridColumn;
		private GridColumn nameGridColumn;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem buttonCopyName;
		private DevExpress.XtraBars.BarButtonItem buttonCopyValue;
		private DevExpress.XtraBars.BarButtonItem buttonOpen;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		//--------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The bar manager and the popup menu were created with this container, so disposing it
			// releases them too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//--------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileMacrosForm));
			this.panel1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.macrosGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
			this.macrosGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
			this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonCopyName = new DevExpress.XtraBars.BarButtonItem();
			this.buttonCopyValue = new DevExpress.XtraBars.BarButtonItem();
			this.buttonOpen = new DevExpress.XtraBars.BarButtonItem();
			this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.macrosGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.macrosGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.macrosGridControl);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// macrosGridControl
			// 
			resources.ApplyResources(this.macrosGridControl, "macrosGridControl");
			this.macrosGridControl.MainView = this.macrosGridView;
			this.macrosGridControl.MenuManager = this.barManager1;
			this.macrosGridControl.Name = "macrosGridControl";
			this.macrosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.macrosGridView});
			// 
			// macrosGridView
			// 
			this.macrosGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.Empty.Font")));
			this.macrosGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.EvenRow.Font")));
			this.macrosGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.FocusedCell.Font")));
			this.macrosGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.FocusedRow.Font")));
			this.macrosGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.GroupPanel.Font")));
			this.macrosGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.GroupRow.Font")));
			this.macrosGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.HeaderPanel.Font")));
			this.macrosGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.OddRow.Font")));
			this.macrosGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.Row.Font")));
			this.macrosGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("macrosGridView.Appearance.SelectedRow.Font")));
			this.macrosGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.valueGridColumn,
            this.nameGridColumn});
			this.macrosGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.macrosGridView.GridControl = this.macrosGridControl;
			this.macrosGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
			resources.ApplyResources(this.macrosGridView, "macrosGridView");
			this.macrosGridView.Name = "macrosGridView";
			this.macrosGridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.macrosGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.macrosGridView.OptionsBehavior.Editable = false;
			this.macrosGridView.OptionsCustomization.AllowFilter = false;
			this.macrosGridView.OptionsCustomization.AllowGroup = false;
			this.macrosGridView.OptionsDetail.EnableMasterViewMode = false;
			this.macrosGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.macrosGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.macrosGridView.OptionsView.ShowGroupPanel = false;
			this.macrosGridView.OptionsView.ShowHorzLines = false;
			this.macrosGridView.OptionsView.ShowIndicator = false;
			this.macrosGridView.OptionsView.ShowVertLines = false;
			this.macrosGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.macrosGridView_PopupMenuShowing);
			this.macrosGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.macrosGridView_SelectionChanged);
			this.macrosGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.macrosGridView_FocusedRowChanged);
			// 
			// valueGridColumn
			// 
			resources.ApplyResources(this.valueGridColumn, "valueGridColumn");
			this.valueGridColumn.FieldName = "Value";
			this.valueGridColumn.Name = "valueGridColumn";
			this.valueGridColumn.OptionsColumn.AllowMove = false;
			this.valueGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// 
			// nameGridColumn
			// 
			resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
			this.nameGridColumn.FieldName = "Name";
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.OptionsColumn.AllowMove = false;
			this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonCopyName,
            this.buttonCopyValue,
            this.buttonOpen});
			this.barManager1.MaxItemId = 3;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			// 
			// buttonCopyName
			// 
			resources.ApplyResources(this.buttonCopyName, "buttonCopyName");
			this.buttonCopyName.Id = 0;
			this.buttonCopyName.Name = "buttonCopyName";
			this.buttonCopyName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyNameToClipboardToolStripMenuItem_Click);
			// 
			// buttonCopyValue
			// 
			resources.ApplyResources(this.buttonCopyValue, "buttonCopyValue");
			this.buttonCopyValue.Id = 1;
			this.buttonCopyValue.Name = "buttonCopyValue";
			this.buttonCopyValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyValueToClipboardToolStripMenuItem_Click);
			// 
			// buttonOpen
			// 
			resources.ApplyResources(this.buttonOpen, "buttonOpen");
			this.buttonOpen.Id = 2;
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openToolStripMenuItem_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyName),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyValue),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpen, true)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
			// 
			// formBottomPanel1
			// 
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
			this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// FileMacrosForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FileMacrosForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileMacrosForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileMacrosForm_FormClosing);
			this.Load += new System.EventHandler(this.FileMacrosForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.macrosGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.macrosGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//--------------------------------------------------
		public FileMacrosForm()
		{
			InitializeComponent();
		}
		//--------------------------------------------------
		public void Initialize(MacroCategory macroCategory)
		{
			// Each row is a Pair of strings, and the designer binds the grid's "Name" and "Value"
			// columns to its two properties.
			IEnumerable<Pair<string, string>> files = MainHost.Current.WebProject.GetMacrosList(macroCategory);

			macrosGridControl.DataSource = files;
		}
		//--------------------------------------------------
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode) return;
			if (MainHost.Current.IsExiting) return;

			// The update is skipped in the designer, during application exit, or when the
			// controller declines this notification.
			if (!UuiController.ShouldProcess(information)) return;

			base.DoUpdateUI(information);

			// With no row selected, index 0 of GetSelectedRows would not exist in the click
			// handlers, so all three items stay disabled unless the count is exactly 1.
			bool enableButton = (macrosGridView.SelectedRowsCount == 1);

			buttonOpen.Enabled = enableButton;

			buttonCopyName.Enabled = buttonCopyValue.Enabled = enableButton;
		}
		//--------------------------------------------------
		private void FileMacrosForm_Load(object sender, EventArgs e)
		{
			if (DesignMode) return;

			this.CenterToParent();

			InitiallyFillLists();

			this.FillItemToControls();

			// The enabled state is computed once at load, so the menu starts out correct before
			// any selection event fires.
			PerformUpdateUI();
		}
		//--------------------------------------------------
		private void FileMacrosForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		//--------------------------------------------------
		private void copyNameToClipboardToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Pair<string, string> item = (Pair<string, string>)macrosGridView.GetRow(macrosGridView.GetSelectedRows()[0]);
			// For example, a macro named X is copied as "$(X)".
			string name = string.Format("$({0})", item.Name);
			System.Windows.Forms.Clipboard.SetText(name);
		}
		//--------------------------------------------------
		private void copyValueToClipboardToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Pair<string, string> item = (Pair<string, string>)macrosGridView.GetRow(macrosGridView.GetSelectedRows()[0]);
			// The raw value is copied as it is, without the $() wrapping used for names.
			System.Windows.Forms.Clipboard.SetText(item.Value);
		}
		//--------------------------------------------------
		private void openToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Pair<string, string> item = (Pair<string, string>)macrosGridView.GetRow(macrosGridView.GetSelectedRows()[0]);
			// The value, not the name, is handed to the host's ShellExecute.
			MainHost.Current.ShellExecute(item.Value);
		}
		//--------------------------------------------------
		private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
		{
			// This refreshes the enabled items right before the menu appears, even if no selection
			// event preceded it.
			PerformUpdateUI();
		}
		//--------------------------------------------------
		private void macrosGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			// A selection change can alter the selected-row count that DoUpdateUI checks.
			PerformUpdateUI();
		}
		//--------------------------------------------------
		private void macrosGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}
		//--------------------------------------------------
		private void macrosGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			GridView view = (GridView)sender;
			// The grid is hit-tested at the point of the right-click. A click outside a row shows
			// no popup from this handler.
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(e.Point);
			if (hitInfo.InRow)
			{
				// The clicked row is made the selection first, so the menu items act on the row
				// under the mouse.
				view.SafeSelectSingleRow(hitInfo.RowHandle);
				// MousePosition is in screen coordinates, which ShowPopup places the menu by.
				this.popupMenu1.ShowPopup(MousePosition);
			}
		}
		//--------------------------------------------------
	}
}
