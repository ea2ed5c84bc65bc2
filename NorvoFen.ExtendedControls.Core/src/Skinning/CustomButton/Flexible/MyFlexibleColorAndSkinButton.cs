/*
 * A skinned push button with virtual getters for its skin element name, text colour and focus
 * frame colour, all read from the current skin of ProducerSkinManager. Focus is disabled and glyph
 * skinning is forced on. The dialog button font is applied when the control is created. The
 * caption is upper-cased through MySimpleButton.MakeUpperIntelligent unless UpperCase is cleared.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Flexible;

[DesignerAttribute(typeof(MyButtonCustomerDesigner))]
public class MyFlexibleColorAndSkinButton : SimpleButton, IMyButtonOffsetsProvider
{
    public virtual Point InternalImageOffset { get; set; }
    public virtual Point InternalCaptionOffset { get; set; }
    protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

    /// <summary>
    /// Subclasses can override this to paint with another skin element.
    /// </summary>
    protected internal virtual string GetSkinElementName()
    {
        return @"Button";
    }

    protected internal virtual Color GetForeColor(ObjectState state)
    {
        // The state is ignored, so every state gets the same dialog button text colour.
        return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
    }

    protected internal virtual Color GetFocusRectangleColor(ObjectState state)
    {
        // Uses the hover frame colour whenever the Hot flag is set, even combined with other
        // flags, and the normal frame colour otherwise.
        return state.HasFlag(ObjectState.Hot)
                   ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonFocusRectangleHoverColor
                   : ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonFocusRectangleNormalColor;
    }

    /// <summary>
    /// Has no initializer, so it starts false, unlike MySimpleButton where it starts true.
    /// </summary>
    public bool WantDrawFocusRectangle { get; set; }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        // Goes through the property below, whose setter always stores True.
        AllowGlyphSkinning = DefaultBoolean.True;
        Appearance.Font = ProducerSkinManager.Instance.Common.DialogButtonFont;
    }

    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.CreateViewInfo();
        }

        return new MyFlexibleColorAndSkinButtonViewInfo(this);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override bool AllowFocus
    {
        // Always reads false, and any assignment stores false in the base.
        get => false;
        set => base.AllowFocus = false;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DefaultBoolean AllowGlyphSkinning
    {
        get => DefaultBoolean.True;
        set => base.AllowGlyphSkinning = DefaultBoolean.True;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UpperCase { get; set; } = true;

    public override string Text
    {
        // Only the value read is converted, so base.Text keeps the caption as entered; null or
        // empty text comes back unchanged.
        get => UpperCase
                   ? MySimpleButton.MakeUpperIntelligent(base.Text)
                   : base.Text;
        set => base.Text = value;
    }
}
