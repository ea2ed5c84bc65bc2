/*
 * Holds the image list's view mode, thumbnail size and details flag, and converts them to and from
 * one tilde-separated string in the order mode number, width, height, flag. Deserialize starts
 * from the defaults and overwrites only the fields that are present, so empty or short input
 * yields default settings.
 */
using System;
using System.Drawing;

using Zeta.EnterpriseLibrary.Common;

namespace NorvoFen.Main.UI.Assets.Images.Main
{
   internal class ImageListViewInfo
   {
      public Size ThumbnailSize { get; set; }
      public ImageListViewMode ViewMode { get; set; }
      public bool ShowDetailsOnThumbnails { get; set; }

      public static ImageListViewInfo CreateDefault()
      {
         return new ImageListViewInfo
         {
            ThumbnailSize = new Size(96, 96),
            ViewMode = ImageListViewMode.Thumbnails,
            ShowDetailsOnThumbnails = true,
         };
      }

      public static string Serialize(ImageListViewInfo info)
      {
         if (info == null)
         {
            return null;
         }

         // A 96 by 96 size with details shown gives the mode number followed by ~96~96~True.
         return string.Format(
            "{0}~{1}~{2}~{3}", 
            (int)info.ViewMode,
            info.ThumbnailSize.Width,
            info.ThumbnailSize.Height,
            info.ShowDetailsOnThumbnails);
      }

      public static ImageListViewInfo Deserialize(string raw)
      {
         // The Trim check also sends whitespace-only input to the defaults.
         if (string.IsNullOrEmpty(raw) || raw.Trim().Length <= 0)
         {
            return CreateDefault();
         }

         var result = CreateDefault();
         var parts = raw.Split('~');
         // With fewer than three parts all defaults stay. With exactly three, for example
         // "0~120~80", the size becomes 120 by 80 and the details flag keeps its default of true.
         if (parts.Length >= 3)
         {
            result.ViewMode = (ImageListViewMode)ConvertHelper.ToInt32(parts[0]);
            result.ThumbnailSize = new Size(ConvertHelper.ToInt32(parts[1]), ConvertHelper.ToInt32(parts[2]));

            if (parts.Length > 3)
            {
               result.ShowDetailsOnThumbnails = ConvertHelper.ToBoolean(parts[3]);
            }
         }
         return result;
      }
   }
}
