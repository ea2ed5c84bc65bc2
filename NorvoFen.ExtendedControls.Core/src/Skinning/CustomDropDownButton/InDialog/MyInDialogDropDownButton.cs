/*
 * Flexible drop-down button styled for dialogs: it names a fixed skin element, takes its text
 * colors from the current skin's in-dialog button colors, and can show its text in upper case.
 */
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Flexible;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.InDialog
{
    [System.ComponentModel.DesignerAttribute(typeof(MyButtonCustomerDesigner))]
    public class MyInDialogDropDownButton : MyFlexibleColorAndSkinDropDownButton
    {
        protected internal override string GetSkinElementName()
        {
            return "ButtonZetaInDialog";
        }

        protected internal override System.Drawing.Color GetForeColor(ObjectState state)
        {
            // The color for each state is chosen through the combo box painter's helper, so it
            // follows that helper's state rules.
            var colors = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos
                .InDialogButtonTextColors;
            return MyComboBoxSkinEditorButtonPainter.GetForeColor(state, colors);
        }

        public override string Text
        {
            get
            {
                // Only the getter converts; the setter stores the value unchanged, so turning
                // UpperCase off shows the original text again.
                if (!UpperCase)
                {
                    return base.Text;
                }

                return MySimpleButton.MakeUpperIntelligent(base.Text);
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
