/*
 * Item painter that draws each item bar as a plain fill of the item's bounds in its paint
 * appearance.
 */
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomListBox.ArrowImage
{
    public class MyArrowImageListBoxControlItemPainter : ListBoxItemPainter
    {
        protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
        {
            e.PaintAppearance.FillRectangle(e.Cache, e.Bounds);
        }
    }
}
