/*
 * Holds a header item's title, description and image, and builds its thumbnail. TitleOrDescription
 * returns the title, or the description converted from HTML to plain text when the title is null
 * or empty. AssignNewImage stores the asset and its ObjectID. For a non-null asset it then scales
 * and crops the asset's preview image to the selection control's content image size, and puts the
 * result in place of the previous thumbnail.
 */
using System.Drawing;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.RuntimeBusinessLogic.Imaging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader.SelectionNew
{
   internal static class HeaderImageThumbnailScaleHelper
   {
      public static Image ScaleImage(Image image)
      {
         var size = CombinedTopSelectionSelectionControl.GetContentImageDimensions();

         var scaled = ProducerImageScaler.ScaleAndCropImageBoundingBox(image, size.Width, size.Height, true);

         return scaled;
      }
   }

   public class HeaderItemInfo : BaseHeaderItemInfo
   {
      public string Title { get; set; }
      public string Description { get; set; }

      public string ImageOid { get; set; }
      public WebImageAsset ImageAsset { get; set; }

      public string TitleOrDescription
      {
         get
         {
            if (!string.IsNullOrEmpty(Title))
               return Title;

            return ProducerHtmlHelper.ConvertHtmlToPlainText(Description);
         }
      }
   }

   static class HeaderItemInfoExtensions
   {
      public static void AssignNewImage(this HeaderItemInfo info, WebImageAsset imageAsset)
      {
         if (info != null)
         {
            info.ImageAsset = imageAsset;
            // A null asset clears ImageOid but leaves the existing ThumbnailImage unchanged.
            info.ImageOid = imageAsset == null ? null : imageAsset.ObjectID;

            if (imageAsset != null)
            {
               var image = imageAsset.GetImage(ImageFileVersion1.Preview);
               var scaled = HeaderImageThumbnailScaleHelper.ScaleImage(image);

               // The previous thumbnail is disposed before it is replaced, so each assignment
               // releases the image it supersedes.
               info.ThumbnailImage.SafeDispose();
               info.ThumbnailImage = scaled;

               // The preview image is disposed once the scaled thumbnail has been produced from
               // it.
               image.SafeDispose();
            }
         }
      }
   }
}
