/*
 * Lists the project's pending publish jobs in a grid and lets the user delete the selected jobs or
 * clear them all. Initialize stores the owner form and sets up the grid view, and
 * InitiallyFillLists does the first load. Each load opens a new PublishFileOperationManager, binds
 * one wrapper per dirty job and then refreshes the UI. DoUpdateUI enables the two remove buttons
 * from the grid's selection and row count, and the grid's selection and focus events request that
 * refresh.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;
using System.Linq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Project.Settings.InternalLists
{
	public partial class InternalListsAndQueuesPublishingContentControl : DevExpressXtraUserControlBase
	{
		private InternalListsAndQueuesForm _owner;



		public InternalListsAndQueuesPublishingContentControl()
		{
			InitializeComponent();
		}

		public void Initialize(InternalListsAndQueuesForm owner)
		{
			_owner = owner;

			publishingGridView.Init();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips all work in the designer and while the host is exiting; otherwise
			// UuiController decides whether this update is processed.
			if (DesignModeHelper.IsDesignMode)
			{
				return;
			}

			if (MainHost.Instance.IsExiting)
			{
				return;
			}

			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// For example, three rows with none selected enable only the remove-all button.
				CmdRemovePublishItem.Enabled = (publishingGridView.SelectedRowsCount > 0);
				CmdRemovePublishItemsAll.Enabled = (publishingGridView.RowCount > 0);
			}
		}

		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			fillPublishQueueListView();
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();

		}

		private void fillPublishQueueListView()
		{
			using (var manager = new PublishFileOperationManager(MainHost.Instance.Project, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All))
			{
				var jobInfos = manager.GetAllDirtyJobs();
				var publishWrappers = new System.Collections.Generic.List<PublishWrapper>();

				// A null result binds an empty array, so the grid shows its empty text rather than
				// the rows from the previous load.
				if (jobInfos != null)
				{
					publishWrappers.AddRange(jobInfos.Select(publishItem => new PublishWrapper(publishItem)));
				}

				this.publishingGridControl.DataSource = publishWrappers.ToArray();

				// Selecting the first row after rebinding gives the remove button a target
				// straight away.
				if ((this.publishingGridView.RowCount > 0))
				{
					this.publishingGridView.SelectRow(0);
				}
			}

			PerformUpdateUI();

			publishingGridView.BestFitColumns(true);
		}

		private void CmdRemovePublishItem_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this))
			{
				// Row handles are read before the reload below replaces the data source.
				var rows = publishingGridView.GetSelectedRows();

				foreach (var publishItem in rows)
				{
					var publishWrapper = (PublishWrapper)publishingGridView.GetRow(publishItem);

					publishWrapper.Job.Delete();
				}

				fillPublishQueueListView();
				PerformUpdateUI();
			}
		}

		private void CmdRemovePublishItemsAll_Click(object sender, EventArgs e)
		{
			CoreRemoveAllPublishItems();
			PerformUpdateUI();
		}

		internal void CoreRemoveAllPublishItems()
		{
			// Clears the stored publish data for the whole project, then rebinds the grid from
			// what is still dirty.
			PublishFileOperationManager.ClearCacheAll(MainHost.Instance.Project);
			fillPublishQueueListView();
		}


		#region Grid Event Handling


		private void publishingGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column == this.publishingDateGridColumn)
			{
				// Only the date column is formatted, and its cell value is cast to DateTime.
				e.DisplayText = ProducerStringHelper.FormatDateAndTime((DateTime)e.Value);
			}
		}

		private void publishingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			PerformUpdateUI();
		}

		private void publishingGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			PerformUpdateUI();
		}


		#endregion


	}
}
