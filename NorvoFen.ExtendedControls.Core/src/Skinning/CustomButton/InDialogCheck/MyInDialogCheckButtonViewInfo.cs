/*
 * View info for in-dialog check buttons: it fixes the skin element to "ButtonZetaInDialog" outside
 * design mode and always uses the custom painter.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck;

public class MyInDialogCheckButtonViewInfo : SimpleButtonViewInfo
{
    private readonly MyInDialogCheckButton _owner;

    public MyInDialogCheckButtonViewInfo(MyInDialogCheckButton owner)
        : base(owner)
    {
        _owner = owner;
        // Painters are refreshed after _owner is set, so the painter made in GetButtonPainter gets
        // the owner instead of null.
        UpdatePainters();
    }

    protected override SkinElement GetSkinElement(string commonElement)
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.GetSkinElement(commonElement);
        }

        var lResult = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonZetaInDialog"];

        return lResult;
    }

    protected override EditorButtonPainter GetButtonPainter()
    {
        // This has no design-mode check, so the custom painter is used even in the designer.
        return new MyInDialogCheckButtonSkinEditorButtonPainter(null, _owner);
    }
}
