/*
 * Paints a flexible button through DevExpress skin drawing, taking its skin element, text colour,
 * focus colour and image offset from the owning button. The constructor and CreatePainter both go
 * through doCreatePainter, so the inner element painter is set up front and also whenever the base
 * asks for it again. Outside design mode, that element painter is MyCustomButtonSkinElementPainter
 * bound to the same owner. When no owner is given, each override falls back to the base behaviour
 * or to the skin's dialog button text colour.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Flexible;

public class MyFlexibleColorAndSkinButtonSkinEditorPainter : SkinEditorButtonPainter
{
    private readonly MyFlexibleColorAndSkinButton _owner;

    public MyFlexibleColorAndSkinButtonSkinEditorPainter(ISkinProvider provider, MyFlexibleColorAndSkinButton owner)
        : base(provider)
    {
        _owner = owner;
        // fButtonPainter is assigned here after _owner is stored, so the custom element painter
        // gets a non-null owner.
        fButtonPainter = doCreatePainter();
    }

    private ObjectPainter doCreatePainter()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.CreatePainter();
        }

        return new MyCustomButtonSkinElementPainter(_owner);
    }

    protected override ObjectPainter CreatePainter()
    {
        return doCreatePainter();
    }

    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
        if (_owner == null)
        {
            // With no owner there is no button state to read, so the skin's plain dialog button
            // text colour is used.
            return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
        }

        // The colour follows the state of the owner's own view info rather than the state in e, so
        // the text matches the button's hover or press state.
        ObjectState lState = _owner.GetViewInfo().State;
        return _owner.GetForeColor(lState);
    }

    protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
    {
        if (DesignModeHelper.IsDesignMode || _owner == null)
        {
            return base.GetSkinElement(e, kind);
        }

        return CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)[_owner.GetSkinElementName()];
    }

    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
        // An owner that does not want a focus rectangle gets none; the base rectangle is drawn
        // only when there is no owner at all.
        if (_owner?.WantDrawFocusRectangle == true)
        {
            ObjectState lState = _owner?.GetViewInfo().State ?? ObjectState.Normal;

            // Moves the rectangle one pixel left and one pixel down and makes it two pixels
            // shorter before drawing.
            rect.Offset(-1, 1);
            rect.Height -= 2;
            rect.Width -= -2;

            var lColor = _owner.GetFocusRectangleColor(lState);

            e.Paint.DrawFocusRectangle(e.Graphics, rect, lColor, Color.Empty);
        }
        else
        {
            if (_owner == null)
            {
                // paint focusrectangle of inherited implementation
                base.DrawFocusRect(e, rect);
            }
        }
    }

    protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
        if (_owner != null)
        {
            // Shifts the glyph by the owner's InternalImageOffset; for example, an offset of (2,
            // -1) moves it 2 px right and 1 px up.
            rect.Offset(_owner.InternalImageOffset);
        }

        // The Disabled flag is cleared so the base draws the glyph as if enabled, then set again
        // so later drawing still sees the disabled state.
        bool lDisabled = e.State.HasFlag(ObjectState.Disabled);
        e.State &= ~ObjectState.Disabled;

        base.DrawKindImage(e, rect);

        if (lDisabled)
        {
            e.State |= ObjectState.Disabled;
        }
    }
}
