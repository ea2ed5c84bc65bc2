/*
 * Records a GridView's focused row, selected row handles and top visible row when constructed, so
 * that a using block can wrap changes to the grid and have that state restored through pop on
 * disposal.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System;
  using DevExpress.XtraGrid.Views.Grid;

  public partial class GridViewSelectionPreserver : IDisposable
  {
    private readonly GridView _gridView;
    private bool _disposed;
    private int _focusedRow;
    private int[] _selectedRows;
    private int _topRowIndex;

    public GridViewSelectionPreserver(GridView gridView)
    {
      _gridView = gridView;

      // The state is taken at construction, so the preserver must be created before the grid is
      // changed.
      push();
    }

    private void push()
    {
      _focusedRow = _gridView.FocusedRowHandle;
      _selectedRows = _gridView.GetSelectedRows();
      _topRowIndex = _gridView.TopRowIndex;
    }

    private void doDispose()
    {
      // Ensures pop runs at most once; only Dispose reaches it, the finalizer never touches the grid.
      if (! _disposed)
      {
        pop();

        _disposed = true;
      }
    }

    ~GridViewSelectionPreserver()
    {
      _disposed = true;
    }

    void IDisposable.Dispose()
    {
      doDispose();
      // After an explicit Dispose the finalizer is not needed, so it is cancelled.
      GC.SuppressFinalize(this);
    }
  }


}
