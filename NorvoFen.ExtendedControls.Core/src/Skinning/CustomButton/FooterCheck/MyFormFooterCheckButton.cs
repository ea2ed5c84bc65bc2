/*
 * A footer check button with fixed styling: it never takes focus, always skins its glyph, uses the
 * dialog button font and shows its caption in upper case by default. OnCreateControl applies these
 * settings when the control is created, and the property overrides keep AllowFocus and
 * AllowGlyphSkinning locked afterwards. Outside design mode, drawing goes through
 * MyFormFooterCheckButtonViewInfo.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;

[DesignerAttribute(typeof(MyButtonCustomerDesigner))]
public class MyFormFooterCheckButton : CheckButton, IMyButtonOffsetsProvider
{
    /// <summary>
    /// Offsets exposed through IMyButtonOffsetsProvider for moving the image and caption.
    /// </summary>
    public Point InternalImageOffset { get; set; }

    public Point InternalCaptionOffset { get; set; }

    protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        // These values are set when the control is created, so they replace whatever the designer
        // or caller set earlier.
        ShowFocusRectangle = DefaultBoolean.False;
        TabStop = false;
        Appearance.Font = ProducerSkinManager.Instance.Common.DialogButtonFont;
        AllowGlyphSkinning = DefaultBoolean.True;
        AllowFocus = false;
    }

    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.CreateViewInfo();
        }

        return new MyFormFooterCheckButtonViewInfo(this);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override bool AllowFocus
    {
        // Reads always return false, and every write stores false in the base, so the button can
        // never be focused.
        get => false;
        set => base.AllowFocus = false;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DefaultBoolean AllowGlyphSkinning
    {
        // This property hides the base one; reads always give True and every write stores True.
        get => DefaultBoolean.True;
        set => base.AllowGlyphSkinning = DefaultBoolean.True;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UpperCase { get; set; } = true;

    public override string Text
    {
        // Only the value that is read gets upper-cased; the setter stores the text unchanged, so
        // turning UpperCase off brings back the original caption.
        get => UpperCase
                   ? MySimpleButton.MakeUpperIntelligent(base.Text)
                   : base.Text;
        set => base.Text = value;
    }
}
