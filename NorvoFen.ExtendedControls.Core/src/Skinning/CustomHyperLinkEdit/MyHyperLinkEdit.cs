/*
 * Standard link editor styled once created with the normal dialog font and the skin's link colour.
 * The underline is removed, and the default margin is 3 pixels at the top and bottom.
 */
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class MyHyperLinkEdit : AutoWidthHyperLinkEdit
  {
    protected override Padding DefaultMargin
    {
      get { return new Padding(0, 3, 0, 3); }
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
      ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
      // Clearing the bit keeps any other styles, so Bold|Underline becomes Bold.
      Properties.Appearance.Font = new Font(Properties.Appearance.Font, Properties.Appearance.Font.Style & ~FontStyle.Underline);

      Properties.Appearance.Options.UseFont = true;
    }
  }
}
