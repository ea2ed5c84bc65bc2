/*
 * List box that supplies its own view info object and adds ClearSelection, which drops the
 * selection and repaints. Its item painter fills each item bar with the appearance colour alone.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomListBox;

namespace SolsaRel.General
{
	public class ListBoxWithoutFocusRectangle : MyListBoxControl
	{ 
		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			return new ListBoxWithoutFocusRectangleViewInfo(this);
		}

		// to redraw after changing the selection
		public void ClearSelection()
		{
			// Passing through None and back to the saved mode drops the selection while keeping
			// the caller's mode; Refresh then repaints at once.
			var selMode = SelectionMode;
			SelectionMode = SelectionMode.None;
			SelectionMode = selMode;
			Refresh();
		}
	}

	public class ListBoxWithoutFocusRectangleItemPainter : ListBoxItemPainter
	{
		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{ 
			// Only the item's bounds are filled with its appearance; nothing else is drawn.
			e.PaintAppearance.FillRectangle(e.Cache, e.Bounds);
		}
	}
}
