/*
 * Draws footer check buttons with the fixed skin element "ButtonZetaFooter" and the skin's footer
 * button colour set. The view info builds the editor painter with its owner. The editor painter
 * chooses the text colour from the owner's current state and draws no focus rectangle. Glyphs are
 * drawn with the Disabled and Selected flags turned off for a moment, so the skin draws the image
 * as plain and the flags are set again afterwards. In design mode, each step uses the DevExpress
 * base behaviour instead.
 */
using System.Diagnostics;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;

public class MyFormFooterCheckButtonSkinEditorButtonPainter : SkinEditorButtonPainter
{
    private readonly MyFormFooterCheckButton _owner;

    public MyFormFooterCheckButtonSkinEditorButtonPainter(ISkinProvider provider, MyFormFooterCheckButton owner)
        : base(provider)
    {
        _owner = owner;
        // Builds the inner element painter once the owner is stored, so
        // MyCustomButtonSkinElementPainter gets the footer button.
        fButtonPainter = doCreatePainter();
    }

    protected override ObjectPainter CreatePainter()
    {
        return doCreatePainter();
    }

    private ObjectPainter doCreatePainter()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.CreatePainter();
        }

        return new MyCustomButtonSkinElementPainter(_owner);
    }

    /// <summary>
    /// The colour is chosen by flag priority: Disabled, then Hot, then Pressed, then Normal.
    /// Hot|Pressed gives HoverSelected, Pressed alone gives Selected, and Disabled|Hot gives
    /// Disabled.
    /// </summary>
    internal static Color DoGetForeColor(ObjectState state)
    {
        Color lColor;
        var lSkinColorSet = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.FooterButtonColors;

        if (state.HasFlag(ObjectState.Disabled))
        {
            lColor = lSkinColorSet.Disabled;
        }
        else if (state.HasFlag(ObjectState.Hot))
        {
            lColor = state.HasFlag(ObjectState.Pressed)
                         ? lSkinColorSet.HoverSelected
                         : lSkinColorSet.Hover;
        }
        else if (state.HasFlag(ObjectState.Pressed))
        {
            lColor = lSkinColorSet.Selected;
        }
        else
        {
            lColor = lSkinColorSet.Normal;
        }
        // Each colour lookup writes a trace line with the state and the chosen colour.
        Trace.TraceInformation($@"[MyformFooterCheckButton] state = '{state}', color = '{lColor}'.");
        return lColor;
    }

    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
        // This reads the owner's view info directly, so it needs a non-null owner; the view info
        // always passes one.
        return DoGetForeColor(_owner.GetViewInfo().State);
    }

    protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.GetSkinElement(e, kind);
        }

        // The element name is fixed, unlike the flexible button, which asks its owner.
        return CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonZetaFooter"];
    }

    /// <summary>
    /// Left empty so a focus rectangle is never drawn.
    /// </summary>
    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
    }

    protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
        // Disabled and Selected are both cleared so the base glyph drawing sees neither, and each
        // flag is put back only if it was set before.
        bool lDisabled = e.State.HasFlag(ObjectState.Disabled);
        e.State &= ~ObjectState.Disabled;
        bool lSelected = e.State.HasFlag(ObjectState.Selected);
        e.State &= ~ObjectState.Selected;

        base.DrawKindImage(e, rect);

        if (lSelected)
        {
            e.State |= ObjectState.Selected;
        }
        if (lDisabled)
        {
            e.State |= ObjectState.Disabled;
        }
    }
}

public class MyFormFooterCheckButtonViewInfo : SimpleButtonViewInfo
{
    private readonly MyFormFooterCheckButton _owner;

    public MyFormFooterCheckButtonViewInfo(MyFormFooterCheckButton owner)
        : base(owner)
    {
        _owner = owner;
    }

    protected override SkinElement GetSkinElement(string commonElement)
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.GetSkinElement(commonElement);
        }

        // Every footer check button uses this same skin element, whatever commonElement was asked
        // for.
        var lResult = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonZetaFooter"];

        return lResult;
    }

    protected override EditorButtonPainter GetButtonPainter()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.GetButtonPainter();
        }

        // Gives the owner to the painter so it can read the button's state for the text colour.
        return new MyFormFooterCheckButtonSkinEditorButtonPainter(null, _owner);
    }
}
