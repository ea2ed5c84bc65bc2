/*
 * Link editor that only switches to the large dialog font after creation and keeps its default
 * colour and underline.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class MyLargeColoredHyperLinkEdit : AutoWidthHyperLinkEdit
  {
    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogLargeControlFont;
    }
  }
}
