/*
 * Normal-weight link in the large dialog font, styled once its control is created. It takes the
 * link colour from the current skin, drops the underline, and gets a default margin of 3 pixels at
 * the top and bottom only.
 */
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class MyLargeHyperLinkEdit : AutoWidthHyperLinkEdit
  {
    protected override Padding DefaultMargin
    {
      get { return new Padding(0, 3, 0, 3); }
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogLargeControlFont;
      ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
      // Clearing the underline bit keeps every other style bit, so Bold|Underline becomes Bold.
      // UseFont makes this font override the inherited one.
      Properties.Appearance.Font = new Font(Properties.Appearance.Font, Properties.Appearance.Font.Style & ~FontStyle.Underline);
      Properties.Appearance.Options.UseFont = true;
    }
  }
}
