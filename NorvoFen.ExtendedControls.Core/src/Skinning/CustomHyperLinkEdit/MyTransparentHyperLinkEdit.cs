/*
 * Hit-test-transparent link label that takes the normal dialog font at construction, except in
 * design mode, where ProducerSkinManager is not touched.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class MyTransparentHyperLinkEdit : HitTestTransparentLinkLabel
  {
    public MyTransparentHyperLinkEdit()
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
      }
    }
  }
}
