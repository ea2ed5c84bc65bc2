/*
 * Turns image file facts into display strings, either from an image list item's info provider or
 * by reading a path from disk. Both overloads fill an ImageFileInformation the same way: the
 * extension upper-cased without dots, width x height, a rounded size from FormatSize, and the
 * timestamp in the "g" format. The path overload returns null for a null or empty path and fills
 * only Type when the file does not exist.
 */
using System;
using System.Drawing;
using System.Linq;

using EltaTor.Common;
using EltaTor.Tools;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Text;

using Manina.Windows.Forms;

using ZetaLongPaths;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
   public static class ImageFileInformationHelper
   {

      public static ImageFileInformation GetInformation(IImageListViewItemInfoProvider infoProvider)
      {
         ImageFileInformation fi = new ImageFileInformation();
         // Trim('.') strips dots at both ends, so ".jpg" becomes "JPG".
         fi.Type = infoProvider.FileExtension.ToUpperInvariant().Trim('.');
         fi.Dimensions = string.Format("{0}x{1}", infoProvider.PixelWidth, infoProvider.PixelHeight);
         fi.Size = FormatSize(infoProvider.FileSize);
         // "g" gives the current culture's short date followed by its short time.
         fi.Date = infoProvider.FileDate.ToString("g");

         return fi;
      }

      public static ImageFileInformation GetInformation(string filePath)
      {
         if (string.IsNullOrEmpty(filePath))
            return null;

         ImageFileInformation fi = new ImageFileInformation();
         // Type comes from the path alone, so it is set even for a file that no longer exists.
         fi.Type = ZlpPathHelper.GetExtension(filePath).ToUpperInvariant().Trim('.');
         if (ZlpIOHelper.FileExists(filePath))
         {
            var dimensions = ImageHelper.GetImageDimensions(filePath);
            fi.Dimensions = string.Format("{0}x{1}", dimensions.Width, dimensions.Height);
            fi.Size = FormatSize(ZlpIOHelper.GetFileLength(filePath));
            fi.Date = ZlpIOHelper.GetFileLastWriteTime(filePath).ToString("g");
         }

         return fi;
      }

      /// <summary>
      /// The callback rounds the value it receives according to its unit. At byte level (Earth or
      /// B) it rounds to a whole number, then to the nearest ten, with 1 as the floor: 347 gives
      /// 34.7, then 35, then 350, and 4 gives 0.4, then 0, then 1. KB keeps one decimal, MB and GB
      /// keep two, and any other unit throws ArgumentOutOfRangeException.
      /// </summary>
      internal static string FormatSize(long length)
      {
         return StringHelper.FormatFileSize(length, (d, type, _) =>
         {
            switch (type)
            {
               case StringHelper.RoundType.Earth:
               case StringHelper.RoundType.B:
                  return Math.Max(10 * Math.Round(Math.Round(d) / 10, 0), 1);
               case StringHelper.RoundType.KB:
                  return Math.Round(d, 1);
               case StringHelper.RoundType.MB:
               case StringHelper.RoundType.GB:
                  return Math.Round(d, 2);
               default:
                  throw new ArgumentOutOfRangeException("type");
            }

         });
      }
   }
}
