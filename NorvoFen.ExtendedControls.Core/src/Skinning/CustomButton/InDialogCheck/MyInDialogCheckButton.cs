/*
 * A check button for dialogs with the default button margin and the dialog control font, whose
 * caption can be shown in upper case. Outside design mode, drawing goes through
 * MyInDialogCheckButtonViewInfo, whose painter reads WantDrawFocusRectangle to decide whether a
 * focus rectangle is drawn.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.InDialogCheck;

[DesignerAttribute(typeof(MyButtonCustomerDesigner))]
public class MyInDialogCheckButton : CheckButton
{
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UpperCase { get; set; } = true;

    public MyInDialogCheckButton()
    {
        // Glyph skinning is turned on only at run time, so the designer shows the default glyph
        // drawing.
        if (!DesignModeHelper.IsDesignMode)
        {
            AllowGlyphSkinning = DefaultBoolean.True;
        }
    }

    protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

    public bool WantDrawFocusRectangle { get; set; }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        // The focus rectangle is turned off when the control is created, which replaces any value
        // set before creation.
        WantDrawFocusRectangle = false;
        Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
    }

    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.CreateViewInfo();
        }

        // Outside design mode, the custom view info makes the painter use the in-dialog skin
        // element and text colours.
        return new MyInDialogCheckButtonViewInfo(this);
    }

    public override string Text
    {
        get => UpperCase
                   ? MySimpleButton.MakeUpperIntelligent(base.Text)
                   : base.Text;
        set => base.Text = value;
    }
}
