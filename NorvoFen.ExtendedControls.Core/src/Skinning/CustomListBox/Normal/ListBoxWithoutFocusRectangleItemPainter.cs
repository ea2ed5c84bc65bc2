/*
 * Item painters that never show a focus rectangle: the plain one only fills the item background,
 * and the skinned one clears the Focus flag before drawing as normal.
 */
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal
{
	public class ListBoxWithoutFocusRectangleItemPainter : ListBoxItemPainter
	{ 
		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			e.PaintAppearance.FillRectangle(e.Cache, e.Bounds);
		}
	}

	public class ListBoxWithoutFocusRectangleSkinItemPainter : ListBoxSkinItemPainter
	{
		protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
		{
			e.ItemState = e.ItemState & ~System.Windows.Forms.DrawItemState.Focus;
			base.DrawItemBar(e);
		}
	}
}
