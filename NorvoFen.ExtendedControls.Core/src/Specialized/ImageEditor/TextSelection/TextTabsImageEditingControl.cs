/*
 * A text tab strip for image editing whose dimensions come from the current skin.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.TextSelection
{
  public class TextTabsImageEditingControl : TextTabsBaseControl
  {
    /// <summary>
    /// The designer gets default dimensions instead of the skin's.
    /// </summary>
    public TextTabsImageEditingControl() :
      base(DesignModeHelper.IsDesignMode ? new MyTextTabsDimensions() : ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions)
    {
    }
  }
}
