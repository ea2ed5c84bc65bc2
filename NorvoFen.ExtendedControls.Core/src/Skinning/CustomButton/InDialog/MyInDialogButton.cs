/*
 * An in-dialog button that uses the "ButtonZetaInDialog" skin element and takes its text colours
 * from the skin's in-dialog colour set.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Flexible;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialog;

[DesignerAttribute(typeof(MyButtonCustomerDesigner))]
public class MyInDialogButton : MyFlexibleColorAndSkinButton
{
    protected internal override string GetSkinElementName()
    {
        return @"ButtonZetaInDialog";
    }

    protected internal override Color GetForeColor(ObjectState state)
    {
        ColorSet lSkinColorSet =
            ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.
                InDialogButtonTextColors;

        // The state-to-colour choice is handed to the combo box painter's helper, so both kinds of
        // control pick colours the same way.
        return MyComboBoxSkinEditorButtonPainter.GetForeColor(state, lSkinColorSet);
    }

    public override string Text
    {
        // When UpperCase is set, the value read passes through MakeUpperIntelligent; the stored
        // text stays as it was assigned.
        get => UpperCase
                   ? MySimpleButton.MakeUpperIntelligent(base.Text)
                   : base.Text;
        set => base.Text = value;
    }
}
