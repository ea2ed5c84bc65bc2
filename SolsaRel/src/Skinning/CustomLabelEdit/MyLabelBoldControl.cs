/*
 * A bold form of MyLabelControl: it keeps that control's margin, colour and grey painting, and
 * replaces only the font.
 */
using DevExpress.Utils;

namespace SolsaRel.Skinning.CustomLabelEdit
{
    public class MyLabelBoldControl : MyLabelControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Appearance.Font = SkinHelper.DialogNormalControlBoldFont;
        }
    }
}
