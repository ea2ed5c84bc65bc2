/*
 * Stock HyperLinkEdit, not the auto-width one, styled like the normal link. On creation it gets
 * the normal dialog font, the skin's link colour and no underline. Entering the pointer underlines
 * the control Font. Leaving it clears the underline on the Properties appearance font.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class MyFullHyperLinkEdit : HyperLinkEdit
  {
    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
      ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
      Properties.Appearance.Font = new Font(Properties.Appearance.Font, Properties.Appearance.Font.Style & ~FontStyle.Underline);

      Properties.Appearance.Options.UseFont = true;
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      // The OR keeps the existing style bits and adds the underline, for example Regular becomes
      // Underline.
      var previousEnterFont = enterFont;
      enterFont = new Font(Font, this.Font.Style | FontStyle.Underline);
      this.Font = enterFont;
      previousEnterFont?.Dispose();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      // Rebuilds the appearance font with the underline bit cleared, and sets UseFont so this font
      // wins over the inherited one.
      var previousLeaveFont = leaveFont;
      leaveFont = new Font(Properties.Appearance.Font, Properties.Appearance.Font.Style & ~FontStyle.Underline);
      Properties.Appearance.Font = leaveFont;
      Properties.Appearance.Options.UseFont = true;
      previousLeaveFont?.Dispose();
    }

    private Font enterFont;
    private Font leaveFont;
  }
}
