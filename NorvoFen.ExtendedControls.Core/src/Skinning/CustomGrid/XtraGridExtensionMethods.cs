/*
 * Static helpers for selection and row height on a DevExpress GridView; only
 * EnsureRowAutoHeightRefreshed is an extension method. The selection checks filter every handle
 * through IsDataRow, so group rows and other non-data rows never count.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	using DevExpress.XtraGrid.Views.Grid;
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;

	public static class XtraGridExtensionMethods
	{
		/// <summary>
		/// Use this method instead of <see cref="GridView.SelectRow"/> when you want to 
		/// select a single row: It also sets the <see cref="GridView.FocusedRowHandle"/>.
		/// </summary>
		/// <param name="gridView"></param>
		/// <param name="rowHandle"></param>
		public static void SafeSelectSingleRow(this GridView gridView, int rowHandle)
		{
			Contract.Requires(gridView != null);

			gridView.FocusedRowHandle = rowHandle;
			// Clearly redundant since we've focused rowHandle, but this needs to be done to update some internal state
			// related to GridView.SelectionChanged firing, and IsRowSelected(int) starting to return true.
			gridView.SelectRow(rowHandle);
		}
		/// <summary>
		/// Creates a list with a handle to every row in the grid. Returns an (empty) array if the grid is empty.
		/// </summary>
		/// <param name="gridView"></param>
		/// <returns></returns>
		public static int[] GetAllRows(this GridView gridView)
		{
			Contract.Requires(gridView != null);

			List<int> rows = new List<int>();
			// Walks visible positions 0 to RowCount-1 and maps each to a handle, so the result is
			// in display order and skips non-data rows.
			for (int i = 0; i < gridView.RowCount; i++)
			{
				var gridRowHandle = gridView.GetVisibleRowHandle(i);
				if (gridView.IsDataRow(gridRowHandle))
				{
					rows.Add(gridRowHandle);
				}
			}

			return rows.ToArray();
		}

		public static bool IsOneDataRowSelected(this GridView gridView)
		{
			Contract.Requires(gridView != null);

			// True only when exactly one handle is selected and it is a data row; a single
			// selected group row gives false.
			return gridView.SelectedRowsCount == 1 && gridView.IsDataRow(gridView.GetSelectedRows()[0]);
		}

		public static void EnsureRowAutoHeightRefreshed(this GridView gridView)
		{
			// Switching RowAutoHeight off and back on makes the row heights get recomputed, and
			// the data update calls group the two changes together.
			gridView.BeginDataUpdate();
			gridView.OptionsView.RowAutoHeight = false;
			gridView.OptionsView.RowAutoHeight = true; // And refresh the height of editors
			gridView.EndDataUpdate();
		}

		public static bool AreAnyDataRowsSelected(this GridView gridView)
		{
			if (gridView.SelectedRowsCount <= 0) return false;

			int[] selectedRows = gridView.GetSelectedRows();
			foreach (int rowHandle in selectedRows)
			{
				if (gridView.IsDataRow(rowHandle))
				{
					return true;
				}
			}

			return false;
		}
	}
}
