/*
 * Input for AssetManagementImagePreviewControl.Initialize: the file to show, an optional caption,
 * whether to draw file details, and whether loading and scaling use color management.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImagePreview
{
   public class ImagePreviewInformation
   {
      // ----- ----- Additional Properties ----- -----
      public string ImageFilePath { get; set; }
      public string Name { get; set; }
      public bool ShowDetails { get; set; }
      public bool UseColorManagement { get; set; }
      // ----- ----- Constructor ----- -----

      public ImagePreviewInformation()
      {
      }

   }

}
