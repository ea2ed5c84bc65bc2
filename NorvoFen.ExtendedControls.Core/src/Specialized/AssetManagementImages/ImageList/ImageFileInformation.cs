/*
 * Holds four preformatted display strings for an image file; the path overload of the helper
 * leaves Dimensions, Size and Date null when the file is missing.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
   public class ImageFileInformation
   {

      // ----- ----- Fields ----- -----

      public string Type { get; set; }
      public string Dimensions { get; set; }
      public string Size { get; set; }
      public string Date { get; set; }

      public ImageFileInformation()
      {
      }

   }

}
