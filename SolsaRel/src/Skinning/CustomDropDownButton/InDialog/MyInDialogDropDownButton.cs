/*
 * A flexible drop-down button styled for dialogs. It names its own skin element and picks its text
 * color by hover state; the flexible painters call both members while painting.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomDropDownButton.Flexible;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomDropDownButton.InDialog
{
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MyInDialogDropDownButton : MyFlexibleColorAndSkinDropDownButton
    {
        protected internal override string GetSkinElementName()
        {
            // This name is also the prefix the flexible skin painter uses when it looks up the
            // arrow element.
            return "ButtonZetaInDialog";
        }

        protected internal override Color GetForeColor(ObjectState state)
        {
            // Any state without the Hot flag gets the normal color, including pressed or disabled
            // states; every state with Hot gets the hover color.
            if (!state.HasFlag(ObjectState.Hot))
            {
                return SkinHelper.InDialogButtonNormalTextColor;
            }
            return SkinHelper.InDialogButtonHoverTextColor;
        }
    }
}
