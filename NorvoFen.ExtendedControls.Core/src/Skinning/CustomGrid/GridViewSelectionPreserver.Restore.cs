/*
 * The restoring half of GridViewSelectionPreserver: selection, focused row and top row go back to
 * what push recorded, for the row handles that are still valid.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public partial class GridViewSelectionPreserver
	{
		private void pop()
		{
			_gridView.BeginSelection();
			try
			{
				_gridView.ClearSelection();
				foreach (int rowHandle in _selectedRows ?? new int[0])
				{
					if (_gridView.IsValidRowHandle(rowHandle))
					{
						_gridView.SelectRow(rowHandle);
					}
				}

				if (_gridView.IsValidRowHandle(_focusedRow))
				{
					_gridView.FocusedRowHandle = _focusedRow;
				}

				_gridView.TopRowIndex = _topRowIndex;
			}
			finally
			{
				_gridView.EndSelection();
			}
		}
	}
}
