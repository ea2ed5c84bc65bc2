/*
 * A tree-footer button that fixes its skin element name. It picks its text colour per object state
 * from the current skin's in-dialog button text colours.
 */
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Flexible;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System.Drawing;
using DevExpress.Utils;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTreeFooter;

[System.ComponentModel.Designer(typeof(MyButtonCustomerDesigner))]
public class MyMainFormTreeFooterButton : MyFlexibleColorAndSkinButton
{
    protected internal override string? GetSkinElementName()
    {
        // Always returns the same skin element, whatever the button's state or configuration.
        const string skinNameToUse = "ButtonZetaInDialog";
        return skinNameToUse;
    }

    protected internal override Color GetForeColor(ObjectState state)
    {
        var colorSet = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.InDialogButtonTextColors;

        // The state-to-colour mapping is delegated to the combo-box button painter, so footer text
        // follows the same per-state rules as those buttons.
        var selectedColor = MyComboBoxSkinEditorButtonPainter.GetForeColor(state, colorSet);
        return selectedColor;
    }
}
