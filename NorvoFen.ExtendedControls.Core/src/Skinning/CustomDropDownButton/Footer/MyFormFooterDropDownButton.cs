/*
 * A footer-styled drop-down button with the dialog button font, an upper-cased caption by default,
 * no Tab stop and no focus rectangle. Outside design mode it draws through
 * MyFormFooterDropDownButtonViewInfo.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer
{
  [Designer(typeof(MyButtonCustomerDesigner))]
  public class MyFormFooterDropDownButton : DropDownButton
  {
    protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

    /// <summary>
    /// Read by MyFormFooterDropDownButtonSkinEditorPainter to centre the arrow in the button.
    /// </summary>
    public bool WantCenterDropDownArrow { get; set; } = true;

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // Unlike the flexible drop-down button, the focus rectangle is off and glyphs are recoloured
      // by the skin.
      this.ShowFocusRectangle = DefaultBoolean.False;
      this.TabStop = false;

      this.Appearance.Font = ProducerSkinManager.Instance.Common.DialogButtonFont;
      this.AllowGlyphSkinning = DefaultBoolean.True;
    }

    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreateViewInfo();
      }
      return new MyFormFooterDropDownButtonViewInfo(this);
    }

    /// <summary>
    /// Upper-cases on read only; the stored text keeps its casing.
    /// </summary>
    public override string Text
    {
      get => UpperCase ? MySimpleButton.MakeUpperIntelligent(base.Text) : base.Text;
      set => base.Text = value;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UpperCase { get; set; } = true;
  }
}
