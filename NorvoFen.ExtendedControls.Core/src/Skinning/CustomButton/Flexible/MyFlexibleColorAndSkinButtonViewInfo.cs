/*
 * Supplies view info for flexible buttons that looks up the skin element named by the owner and
 * hands out the matching custom editor painter, keeping the default behaviour in design mode.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Flexible;

public class MyFlexibleColorAndSkinButtonViewInfo : SimpleButtonViewInfo
{
    private readonly MyFlexibleColorAndSkinButton _owner;

    public MyFlexibleColorAndSkinButtonViewInfo(MyFlexibleColorAndSkinButton owner)
        : base(owner)
    {
        _owner = owner;
    }

    protected override SkinElement GetSkinElement(string commonElement)
    {
        // OwnerControl is the fallback when _owner is still unset, which is the case for any call
        // made while the base constructor runs.
        MyFlexibleColorAndSkinButton lOwner = _owner ?? (MyFlexibleColorAndSkinButton)OwnerControl;
        if (DesignModeHelper.IsDesignMode || lOwner == null)
        {
            return base.GetSkinElement(commonElement);
        }

        var lResult = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)[lOwner.GetSkinElementName()];

        return lResult;
    }

    protected override EditorButtonPainter GetButtonPainter()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.GetButtonPainter();
        }

        // The provider is passed as null; the painter gets the owner by the same fallback, so it
        // can read the owner's state and colours.
        return new MyFlexibleColorAndSkinButtonSkinEditorPainter(null, _owner ?? (MyFlexibleColorAndSkinButton)OwnerControl);
    }
}
