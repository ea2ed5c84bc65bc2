/*
 * Paints in-dialog check buttons with the "ButtonZetaInDialog" skin element, text colours from the
 * skin's in-dialog colour set chosen by the owner's state, an optional focus rectangle in the
 * skin's focus colour, and glyphs drawn as enabled. With no owner, the text colour and skin
 * element come from the base.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck;

public class MyInDialogCheckButtonSkinEditorButtonPainter : SkinEditorButtonPainter
{
    private readonly MyInDialogCheckButton _owner;

    public MyInDialogCheckButtonSkinEditorButtonPainter(ISkinProvider provider, MyInDialogCheckButton owner)
        : base(provider)
    {
        // Unlike the other painters here, this one does not replace fButtonPainter, so the base's
        // inner painter is kept.
        _owner = owner;
    }

    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
        if (_owner == null)
        {
            // With no owner there is no state to map, so the base colour is used.
            return base.GetForeColor(e);
        }

        ObjectState lState = _owner.GetViewInfo().State;

        ColorSet lColorSet = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.InDialogButtonTextColors;

        // The colour comes from the shared combo box helper, given the owner's current view state.
        return MyComboBoxSkinEditorButtonPainter.GetForeColor(lState, lColorSet);
    }

    protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
    {
        if (DesignModeHelper.IsDesignMode || _owner == null)
        {
            return base.GetSkinElement(e, kind);
        }

        return CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonZetaInDialog"];
    }

    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
        // The rectangle is drawn when there is no owner, or when the owner asks for it.
        if (_owner == null || _owner.WantDrawFocusRectangle)
        {
            // Moves the rectangle one pixel left and one pixel down and makes it two pixels
            // shorter before drawing.
            rect.Offset(-1, 1);
            rect.Height  -= 2;
            rect.Width   -= -2;

            e.Paint.DrawFocusRectangle(e.Graphics, rect, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.ButtonFocusRectangleColor, Color.Empty);
        }
    }

    protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
        // Disabled is cleared only while the base draws the glyph and is then set again, so the
        // image looks enabled while other parts still see the disabled state.
        bool lDisabled = e.State.HasFlag(ObjectState.Disabled);
        e.State &= ~ObjectState.Disabled;

        base.DrawKindImage(e, rect);

        if (lDisabled)
        {
            e.State |= ObjectState.Disabled;
        }
    }
}
