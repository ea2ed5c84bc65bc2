/*
 * Static GridView helpers for focusing, selection and listing data rows; only
 * EnsureRowAutoHeightRefreshed is declared with this, so the others take the view as an ordinary
 * argument.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System.Collections.Generic;
  using DevExpress.XtraGrid.Views.Grid;

  public static class XtraGridExtensionMethods
  {
    /// <summary>
    /// Focuses the row before selecting it; in multi-select mode rows already selected are not
    /// cleared here.
    /// </summary>
    public static void SafeSelectSingleRow(GridView gridView, int rowHandle)
    {
      gridView.FocusedRowHandle = rowHandle;
      gridView.SelectRow(rowHandle);
    }

    public static int[] GetAllRows(GridView gridView)
    {
      var result = new List<int>();
      // Visible indexes are turned into handles, and group rows are skipped by IsDataRow, so the
      // result lists data rows in display order.
      for (int i = 0; i < gridView.RowCount; i++)
      {
        int rowHandle = gridView.GetVisibleRowHandle(i);

        if (gridView.IsDataRow(rowHandle))
        {
          result.Add(rowHandle);
        }
      }

      return result.ToArray();
    }

    public static bool IsOneDataRowSelected(GridView gridView)
    {
      // Short-circuiting reads element 0 only when exactly one row is selected, so the array can't
      // be empty there.
      return
        gridView.SelectedRowsCount == 1 &&
        gridView.IsDataRow(gridView.GetSelectedRows()[0]);
    }


    public static void EnsureRowAutoHeightRefreshed(this GridView gridView)
    {
      // Turning RowAutoHeight off and back on inside a data update makes the view recompute row
      // heights.
      gridView.BeginDataUpdate();
      gridView.OptionsView.RowAutoHeight = false;
      gridView.OptionsView.RowAutoHeight = true;
      gridView.EndDataUpdate();
    }

    public static bool AreAnyDataRowsSelected(GridView gridView)
    {
      // A selection made up only of group rows returns false.
      if (gridView.SelectedRowsCount > 0)
      {
        int[] rows = gridView.GetSelectedRows();

        foreach (int rowHandle in rows)
        {
          if (gridView.IsDataRow(rowHandle))
          {
            return true;
          }
        }
      }

      return false;
    }
  }
}
