/*
 * A group row painter whose minimum bounds and drawing both pass straight to
 * ImageComboBoxEditorGroupRowPainter, so it looks the same as the base.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxEditorGroupRowPainter : ImageComboBoxEditorGroupRowPainter
    {
        public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
        {
            return base.CalcObjectMinBounds(e);
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            base.DrawObject(e);
        }
    }
}
