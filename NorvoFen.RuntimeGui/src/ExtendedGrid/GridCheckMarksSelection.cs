/*
 * Keeps a set of checked row objects for one grid view, drawing and toggling it through an extra
 * check box column. Attach adds that column in front and hooks the view's cell drawing and cell
 * clicks, and Detach removes both. A click in the column goes through SelectRow, which updates the
 * set, repaints the row and raises SelectionChanged. Drawing asks IsRowSelected for each cell.
 * Rows are matched by their object and not by their handle, so the checks follow the rows when the
 * view is sorted.
 */
namespace NorvoFen.RuntimeGui.ExtendedGrid
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;

	/// <summary>
	/// Adds a column of check marks to a grid view; the checked rows are the selection. The
	/// selection holds the rows' objects, so it stays when the view is sorted or refreshed.
	/// </summary>
	public class GridCheckMarksSelection
	{
		/// <summary>
		/// ArrayList.Contains and Remove match rows with Equals; entries stay in the order they
		/// were checked, and GetSelectedRow indexes follow that order.
		/// </summary>
		private readonly ArrayList _selection = new ArrayList();

		/// <summary>Raised after a row was checked or unchecked, or the selection cleared.</summary>
		public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

		public GridView View { get; private set; }

		/// <summary>The check mark column; shown once attached.</summary>
		public GridColumn CheckMarkColumn { get; private set; }

		public int SelectedCount => _selection.Count;

		public void Attach(GridView view)
		{
			// Attaching again first unhooks the previous view and removes its column; the checked
			// rows themselves are kept.
			if (View != null) Detach();
			View = view;
			CheckMarkColumn = new GridColumn
			{
				FieldName = @"CheckMarkSelection",
				Caption = string.Empty,
				Name = @"CheckMarkSelection",
				Width = 24
			};
			// The column gets no editor. Its box is only drawn by view_CustomDrawCell and only
			// toggled by view_RowCellClick.
			CheckMarkColumn.OptionsColumn.AllowEdit = false;
			CheckMarkColumn.OptionsColumn.AllowSize = false;
			CheckMarkColumn.OptionsColumn.FixedWidth = true;
			view.Columns.Add(CheckMarkColumn);
			CheckMarkColumn.VisibleIndex = 0;

			view.CustomDrawCell += view_CustomDrawCell;
			view.RowCellClick += view_RowCellClick;
		}

		public void Detach()
		{
			if (View == null) return;
			View.CustomDrawCell -= view_CustomDrawCell;
			View.RowCellClick -= view_RowCellClick;
			View.Columns.Remove(CheckMarkColumn);
			View = null;
			CheckMarkColumn = null;
		}

		public object GetSelectedRow(int index)
		{
			// index runs from 0 to SelectedCount - 1; outside that range ArrayList throws
			// ArgumentOutOfRangeException.
			return _selection[index];
		}

		public void ClearSelection()
		{
			// An empty selection raises no event; -1 tells handlers that no single row caused the
			// change.
			if (_selection.Count == 0) return;
			_selection.Clear();
			changed(-1);
		}

		public bool IsRowSelected(int rowHandle, GridView view)
		{
			var row = view.GetRow(rowHandle);
			// A handle with no row object counts as unchecked.
			return row != null && _selection.Contains(row);
		}

		public void SelectRow(int rowHandle, bool select, GridView view)
		{
			var row = view.GetRow(rowHandle);
			// Asking for the state the row already has changes nothing and raises no event.
			if (row == null || IsRowSelected(rowHandle, view) == select) return;

			if (select)
			{
				_selection.Add(row);
			}
			else
			{
				_selection.Remove(row);
			}

			view.RefreshRow(rowHandle);
			changed(rowHandle);
		}

		private void changed(int originatedFromHandle)
		{
			// View is null after Detach, and the view passed to SelectRow need not be the attached
			// one.
			View?.LayoutChanged();
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(originatedFromHandle));
		}

		public class SelectionChangedEventArgs : EventArgs
		{
			public SelectionChangedEventArgs(int originatedFromHandle)
			{
				OriginatedFromHandle = originatedFromHandle;
			}

			/// <summary>The row whose check mark changed; negative when the change concerns no single row.</summary>
			public int OriginatedFromHandle { get; }
		}

		private void view_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			if (e.Column == CheckMarkColumn && e.Button == MouseButtons.Left)
			{
				SelectRow(e.RowHandle, !IsRowSelected(e.RowHandle, View), View);
			}
		}

		private void view_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column != CheckMarkColumn) return;

			// The glyph is centred in the cell with integer division, e.g. a 24 pixel cell and a
			// 13 pixel glyph give an offset of (24 - 13) / 2 = 5.
			var size = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedNormal);
			var location = new Point(
				e.Bounds.X + (e.Bounds.Width - size.Width) / 2,
				e.Bounds.Y + (e.Bounds.Height - size.Height) / 2);
			CheckBoxRenderer.DrawCheckBox(
				e.Graphics,
				location,
				IsRowSelected(e.RowHandle, View) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
			// Marking the event handled keeps the grid from drawing its own content over the check
			// box.
			e.Handled = true;
		}
	}
}
