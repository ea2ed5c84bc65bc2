/*
 * Provides a helper that scales and crops an image to the top selection control's content image
 * size, and a list selection control that reuses that control unchanged.
 */
using System.Drawing;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Base;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.SelectionNew
{
  static class HeaderImageThumbnailScaleHelper
  {
    public static Image ScaleImage(Image image)
    {
      var imageDimensions = CombinedTopSelectionSelectionControl.GetContentImageDimensions();
      // The true argument is the keep-proportions flag, the same parameter ImageDrawHelper passes
      // by name.
      var scaledImage = ProducerImageScaler.ScaleAndCropImageBoundingBox(image, imageDimensions.Width, imageDimensions.Height, true);
      return scaledImage;
    }
  }

  public class ItemsSelectControl : CombinedTopSelectionSelectionControl
  {
    public ItemsSelectControl()
    {
    }    
  }
}
