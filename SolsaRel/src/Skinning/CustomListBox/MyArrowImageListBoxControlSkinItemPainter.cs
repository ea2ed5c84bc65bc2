/*
 * A skin item painter for list boxes whose DrawItemBar runs only DrawItemBarCore, in place of the
 * base implementation.
 */
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning;

namespace SolsaRel.Skinning.CustomListBox
{
    public class MyArrowImageListBoxControlSkinItemPainter : ListBoxSkinItemPainter
    {
        protected override void DrawItemBar(ListBoxItemObjectInfoArgs e)
        {
            DrawItemBarCore(e);
        }
    }
}
