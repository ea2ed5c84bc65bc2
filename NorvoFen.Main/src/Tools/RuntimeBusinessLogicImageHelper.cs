/*
 * Hands out skin-dependent images for the runtime business logic by reading the current skin's
 * external resource holders through null-conditional chains. The two holder properties wrap
 * whatever the chain returns in a new MemoryStreamSvgImageHolder on every access. The byte array
 * and Image properties return the resource directly, or null when any link from CurrentSkin onward
 * is missing.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.RuntimeBase.Images;

namespace NorvoFen.Main.Tools
{
  internal static class RuntimeBusinessLogicImageHelper
  {
    public static MemoryStreamSvgImageHolder DefaultLargeArticleStyleBitmapImage
    {
      get
      {
        // Unlike the other properties, Instance is also accessed with ?. here, so a missing skin
        // manager gives a null argument instead of an exception.
        return new MemoryStreamSvgImageHolder(ProducerSkinManager.Instance?.CurrentSkin?.ExternalResources?.MainRuntimeResourcesHolder?.LargeStyleArticleImage);
      }
    }

    public static MemoryStreamSvgImageHolder ItemTemplateBitmapImage
    {
      get
      {
        return new MemoryStreamSvgImageHolder(ProducerSkinManager.Instance.CurrentSkin?.ExternalResources?.MainRuntimeResourcesHolder?.ItemTemplateImage);
      }
    }

    public static byte[] DefaultWidgetStyleImage
    {
      get
      {
        return ProducerSkinManager.Instance.CurrentSkin?.ExternalResources?.AssetResourcesHolder?.DefaultWidgetStyleImage;
      }
    }

    public static Image ShopImageNone
    {
      get
      {
        return ProducerSkinManager.Instance.CurrentSkin?.ExternalResources?.MainRuntimeResourcesHolder?.ShopImageNone;
      }
    }
  }
}
