/*
 * Draws an image so that it covers the given size, scaling and cropping it with proportions kept
 * and drawing it from the surface's top-left corner.
 */
using System.Drawing;
using NorvoFen.RuntimeBase.Images;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper
{
  static class ImageDrawHelper
  {
    public static void DrawImageProportionallyCoverAll(Graphics g, Size size, Image image)
    {
      // The scaled image is disposed after drawing, while the passed image stays with the caller.
      using (var scaledImage = ProducerImageScaler.ScaleAndCropImageBoundingBox(image, size.Width, size.Height, keepProportions: true))
      {
        g.DrawImage(scaledImage, new Rectangle(0, 0, size.Width, size.Height), 0, 0, size.Width, size.Height,
          GraphicsUnit.Pixel);
      }
    }
  }
}
