/*
 * Drawing hooks for the group rows of the image dropdown; both overrides pass their work straight
 * to the base painter, unchanged.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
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
