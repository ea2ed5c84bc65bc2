/*
 * Records a grid view's focused row handle, selected row handles and top row index at
 * construction, and calls pop exactly once when disposed through Dispose. The finalizer never
 * touches the grid, since it runs off the UI thread. The _disposed flag blocks a second pop, and
 * Dispose suppresses finalization.
 */
using System;
using System.Diagnostics.Contracts;

using DevExpress.XtraGrid.Views.Grid;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	/// <summary>
	/// While <see cref="GridViewSelectionPreserver"/> is in scope, it stores
	/// the current selection in <paramref name="gridView"/>. When <see cref="GridViewSelectionPreserver"/>
	/// is disposed, the selection will be restored.
	/// </summary>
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
			if (!_disposed)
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
			GC.SuppressFinalize(this);
		}
	}
}
