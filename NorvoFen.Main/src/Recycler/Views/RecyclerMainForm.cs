/*
 * Lists the project's recycler entries in a grid and lets the user restore, inspect or permanently
 * delete them. fillGrid asks a new RecyclerController for the deleted items, maps each to a
 * RecyclerDeletedItemViewModel and binds the resulting list to the grid. Whether all items or only
 * some are listed comes from a persisted "show all" flag that the ribbon toggle flips. Focus and
 * selection changes re-run DoUpdateUI, which enables each command according to how many rows are
 * selected. Window size and position are restored on load and saved on closing.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Recycler.ViewControllers;
using NorvoFen.Main.Recycler.ViewControllers.Restore;
using NorvoFen.Main.Recycler.ViewModels;
using NorvoFen.Main.Recycler.ViewModels.Restore;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;

namespace NorvoFen.Main.Recycler.Views
{
	public partial class RecyclerMainForm : DevExpressXtraFormBase
	{
		#region Construction

		public RecyclerMainForm()
		{
			this.InitializeComponent();

			// Runtime-only setup is skipped in the designer, where the helpers and grid
			// initialisation are not wanted.
			if (!DesignModeHelper.IsDesignMode)
			{
				new PopupMenuCloseHelper(this.popupMenu);

				// Init runs before the hover icon column is set, and both run before Load calls
				// fillGrid.
				this.itemsGridView.Init();

				// Muss zwingend vor dem ersten Füllen gesetzt werden
				this.itemsGridView.HoverMenuIconVisibleColumnIndex = 2;
			}
		}

		#endregion

		#region UI

		/// <summary>
		/// The guards return early in the designer, while the application is exiting, or when the
		/// update controller rejects this request; only then does the base update and the button
		/// logic run.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignModeHelper.IsDesignMode)
				return;
			if (MainHost.Instance.IsExiting)
				return;
			if (!this.UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			bool wantOperateEnabled = (this.itemsGridView.RowCount > 0);
			bool rowSelected = (this.itemsGridView.SelectedRowsCount > 0);
			// Copy and Properties read GetSelectedRows()[0], so they are enabled only for exactly
			// one selected row; Delete needs at least one, and Delete All needs any row at all.
			bool singleRowSelected = (this.itemsGridView.SelectedRowsCount == 1);

			this.barButtonCopy.Enabled = this.buttonCopy.Enabled = singleRowSelected;
			this.barButtonProperties.Enabled = this.buttonProperties.Enabled = singleRowSelected;
			this.barButtonDelete.Enabled = this.buttonDelete.Enabled = rowSelected;

			this.buttonDeleteAll.Enabled = wantOperateEnabled;
		}

		#endregion

		#region UI Events

		private void RecyclerMainForm_Load(object sender, EventArgs e)
		{
			RestoreResult restoreResult = WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this);
			// When the stored state did not position the form, it is zoomed to a suggested 60
			// percent instead, without keeping the window ratio.
			if (!restoreResult.DidMoveForm)
			{
				RestoreInformation restoreInformation = new RestoreInformation();
				restoreInformation.RespectWindowRatio = false;
				restoreInformation.SuggestZoomPercent = 60;
				WinFormsPersistanceHelper.ZoomForm(this, restoreInformation);
			}

			// Dies muss nach dem Wiederherstellen geschehen, da jenes eine
			// eventuell definierte Startseite missachten wird.
			this.CenterToParent();

			// The main ribbon page is selected explicitly on every load.
			this.ribbon.SelectedPage = this.mainRibbonPage;

			this.fillGrid();
		}

		private void RecyclerMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves into the same storage that Load restores from, so the next opening reuses this
			// size and position.
			WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
		}

		/// <summary>
		/// Builds a fresh controller for the current project on every call and replaces the
		/// DataSource with a new List; the custom date sort relies on that source being an IList of
		/// view models.
		/// </summary>
		private void fillGrid()
		{
			RecyclerController recyclerController = new RecyclerController(MainHost.Instance.Project);
			IReadOnlyList<RecyclerDeletedItemViewModel> viewModels = recyclerController
				.GetDeletedItems(RecyclerMainForm.WantShowAllItems)
				.Select(RecyclerViewModelHelper.GetViewModel)
				.ToList();

			this.itemsGridControl.DataSource = viewModels;
		}

		private void itemsGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column == this.createdAtGridColumn)
			{
				// Die Spalte "Gelöscht" zeigt einen lesbaren Text an; sortiert wird
				// jedoch nach dem zugrundeliegenden Datum.
				IList<RecyclerDeletedItemViewModel> items = (IList<RecyclerDeletedItemViewModel>)this.itemsGridView.DataSource;
				// ListSourceRowIndex values index the bound list directly, not grid row handles,
				// so the items can be looked up without GetRow.
				RecyclerDeletedItemViewModel first = items[e.ListSourceRowIndex1];
				RecyclerDeletedItemViewModel second = items[e.ListSourceRowIndex2];

				e.Handled = true;
				// Comparer.Default orders by the raw CreatedAt value; an entry deleted earlier
				// compares as less than one deleted later and sorts first in ascending order.
				e.Result = Comparer.Default.Compare(first.CreatedAt, second.CreatedAt);
			}
		}

		private void itemsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Focus changes and selection changes both refresh the command states through
			// DoUpdateUI.
			this.PerformUpdateUI(null);
		}

		private void itemsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			this.PerformUpdateUI(null);
		}

		#endregion

		private void itemsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			GridView view = (GridView)sender;
			var hitInfo = view.CalcHitInfo(e.Point);
			// A right-click outside a data row shows no menu; inside a row it first selects only
			// that row, so the menu commands act on it.
			if (hitInfo.InRow)
			{
				view.SafeSelectSingleRow(hitInfo.RowHandle);
				this.popupMenu.ShowPopup(System.Windows.Forms.Control.MousePosition);
			}
		}

		private void buttonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The ribbon buttons forward to the menu handlers with null arguments; those handlers
			// ignore sender and e.
			this.barButtonCopy_ItemClick(null, null);
		}

		private void buttonProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.barButtonProperties_ItemClick(null, null);
		}

		private void buttonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.barButtonDelete_ItemClick(null, null);
		}

		/// <summary>
		/// Restores the first selected entry under a wait cursor. On success the entry is removed
		/// from the recycler and from the grid, and the main window's article list is refilled if
		/// visible.
		/// </summary>
		private void barButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Wiederherstellen
			int rowHandle = this.itemsGridView.GetSelectedRows()[0];
			RecyclerDeletedItemViewModel viewModel = (RecyclerDeletedItemViewModel)this.itemsGridView.GetRow(rowHandle);

			using (WaitCursor waitCursor = new WaitCursor(this))
			{
				RecyclerRestoreHelper restoreHelper = new RecyclerRestoreHelper(MainHost.Instance.Project);
				BaseRestoreResult restoreResult = restoreHelper.TryRestore(viewModel.Model);
				if (restoreResult.Success)
				{
					// Erst löschen, wenn abgearbeitet.
					RecyclerController recyclerController = new RecyclerController(MainHost.Instance.Project);
					// The recycler entry is deleted only after TryRestore succeeded, so a failed
					// restore leaves it in place.
					recyclerController.DeleteDeletedItem(viewModel.Model);
					this.itemsGridView.DeleteRow(rowHandle);

					// Liste im Hauptfenster aktualisieren, sofern sichtbar
					MainForm mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
					if (mainForm.AreaTabControl.IsVisible)
						mainForm.AreaTabControl.AreaArticleList.Refill(null, true);
				}
				else
				{
					// On failure the restore message is shown and the item is then put on the
					// clipboard.
					MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
						Owner = this,
						Text = restoreResult.Message,
						Caption = RuntimeBaseConfiguration.ApplicationTitle,
						Icon = MessageBoxIcon.Asterisk,
						Buttons = MessageBoxButtons.OK,
					});

					RecyclerClipboardController.PutOnClipboard(viewModel.Model);
				}
			}
		}

		private void barButtonProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			int rowHandle = this.itemsGridView.GetSelectedRows()[0];
			RecyclerDeletedItemViewModel viewModel = (RecyclerDeletedItemViewModel)this.itemsGridView.GetRow(rowHandle);

			// The details dialog is modal and disposed by the using block once it closes.
			using (RecyclerItemDetailsForm form = new RecyclerItemDetailsForm())
			{
				form.Initialize(viewModel.Model);
				form.ShowDialog(this);
			}
		}

		private void barButtonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The second button, No, is the default, so pressing Enter does not delete.
			DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
				Owner = this,
				Text = "Möchten Sie den Eintrag wirklich endgültig löschen?",
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2,
			}.SetButtonText(DialogResult.Yes, "Eintrag löschen").SetButtonText(DialogResult.No, NorvoFen.Main.Properties.Resources.SR_Cancel));
			if (result == DialogResult.Yes)
			{
				// The selected row is read only after confirmation; the menu's right-click path
				// has already selected a single row.
				int rowHandle = this.itemsGridView.GetSelectedRows()[0];
				RecyclerDeletedItemViewModel viewModel = (RecyclerDeletedItemViewModel)this.itemsGridView.GetRow(rowHandle);

				RecyclerController recyclerController = new RecyclerController(MainHost.Instance.Project);
				recyclerController.DeleteDeletedItem(viewModel.Model);

				// The row is removed from the grid directly instead of reloading the whole list.
				this.itemsGridView.DeleteRow(rowHandle);
			}
		}

		private void buttonDeleteAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
				Owner = this,
				Text = "Möchten Sie wirklich alle Einträge endgültig löschen?",
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2,
			}.SetButtonText(DialogResult.Yes, "Alle Einträge löschen").SetButtonText(DialogResult.No, NorvoFen.Main.Properties.Resources.SR_Cancel));
			if (result == DialogResult.Yes)
			{
				BackgroundWorkerLongProgressGuiParameters guiParameters = new BackgroundWorkerLongProgressGuiParameters();
				// The worker deletes every recycler entry for the project in one call and cannot
				// be cancelled.
				guiParameters.Worker = (workerSender, workerArgs) => { new RecyclerController(MainHost.Instance.Project).DeleteAllDeletedItem(); };
				guiParameters.Text = "Lösche alle Einträge aus dem Papierkorb…";
				guiParameters.CancellationMode = ProgressCancellationMode.NeverCancelable;
				// The progress display is shown only if the work takes longer than the default
				// delay.
				guiParameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
				using (new BackgroundWorkerLongProgressGui(guiParameters))
				{
				}

				// After the using block ends the grid is reloaded from the controller, which
				// should then return an empty list.
				this.fillGrid();
			}
		}

		private void itemsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
		{
			// The hover icon opens the same popup menu as a right-click, at the hover position.
			this.popupMenu.ShowPopup(e.ScreenPosition);
		}

		private void itemsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// Entries whose model is explicit get the normal dialog text colour; all others are
			// drawn in the skin's disabled text colour.
			RecyclerDeletedItemViewModel viewModel = (RecyclerDeletedItemViewModel)this.itemsGridView.GetRow(e.RowHandle);
			e.Appearance.ForeColor = viewModel.Model.IsExplicit ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor : ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
		}

		private static bool WantShowAllItems
		{
			// Stored under "Recycler.ShowAllItems" and shared by every instance of this form; the
			// restored value is converted with ConvertHelper.ToBoolean.
			get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("Recycler.ShowAllItems")); }
			set { PersistanceHelper.SaveValue("Recycler.ShowAllItems", value); }
		}

		private void barSubItem1_GetItemData(object sender, EventArgs e)
		{
			// The checkbox is synced from the stored flag each time the submenu fetches its items.
			this.buttonShowAll.Checked = RecyclerMainForm.WantShowAllItems;
		}

		private void buttonShowAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Inverts the stored flag and reloads the grid with the new filter.
			RecyclerMainForm.WantShowAllItems = !RecyclerMainForm.WantShowAllItems;
			this.fillGrid();
		}
	}
}
