/*
 * Decides whether a bitmap exceeds size limits and shrinks it through GraphicsMagick while keeping
 * its aspect ratio. The X and Y variants reuse the two-limit methods with int.MaxValue as the
 * unused bound, so only one side can trigger. Reduction takes one factor from the tighter limit
 * and passes the rounded size to ScaleImage. ScaleImage converts to a MagickImage, resizes to that
 * exact size and converts back.
 */
using System;
using System.Drawing;
using GraphicsMagick;
using EltaTor.Logging;

namespace NorvoFen.BaseImaging.ImplementationsCore
{
  internal static class MagickImageScaler
  {
    public static bool NeedReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight)
    {
      // Null reports false, and a side exactly at its limit does not count as exceeding it.
      return image != null && (image.Width > maxWidth || image.Height > maxHeight);
    }

    public static bool NeedReduceSizeProportionallyX(Bitmap image, int maxWidth)
    {
      return NeedReduceSizeProportionally(image, maxWidth, int.MaxValue);
    }

    public static bool NeedReduceSizeProportionallyY(Bitmap image, int maxHeight)
    {
      return NeedReduceSizeProportionally(image, int.MaxValue, maxHeight);
    }

    public static Bitmap ReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight)
    {
      if (NeedReduceSizeProportionally(image, maxWidth, maxHeight))
      {
        double scaleX = maxWidth / (double)image.Width;
        double scaleY = maxHeight / (double)image.Height;
        // Example: 4000x3000 with limits 1000x1000 gives scaleX 0.25 and scaleY about 0.333, so
        // 0.25 wins and the result is 1000x750.
        double scale = scaleX < scaleY ? scaleX : scaleY;
        return ScaleImage(image, (int)Math.Round(image.Width * scale), (int)Math.Round(image.Height * scale));
      }
      // The input itself is returned, not a copy, including when it is null.
      return image;
    }

    public static Bitmap ReduceSizeProportionallyX(Bitmap image, int maxWidth)
    {
      return ReduceSizeProportionally(image, maxWidth, Int32.MaxValue);
    }

    public static Bitmap ReduceSizeProportionallyY(Bitmap image, int maxHeight)
    {
      return ReduceSizeProportionally(image, Int32.MaxValue, maxHeight);
    }

    public static Bitmap ScaleImage(Bitmap image, int width, int height)
    {
      // This log line runs before the null check, so a null image is still logged, with blank
      // sizes.
      LogCentral.Current.Info(String.Format("[MagickImageScaler] Skaliere Bild mit {0} x {1} Pixel ({2} x {3} PPI) auf {4} x {5} Pixel.", image?.Width, image?.Height, image?.HorizontalResolution, image?.VerticalResolution, width, height));
      if (image == null)
        return null;

      using (var convertedImage = new MagickImage(image))
      {
        // The trailing ! makes GraphicsMagick ignore the aspect ratio and hit the exact size, so
        // proportional callers must compute matching dimensions first.
        convertedImage.Resize(new MagickGeometry($"{width}x{height}!"));
        // The returned Bitmap outlives the using block, which disposes only the intermediate
        // MagickImage; the input bitmap is not disposed here.
        Bitmap result = convertedImage.ToBitmap();
        LogCentral.Current.Info(String.Format("[MagickImageScaler] Fertig skaliert: Bild mit {0} x {1} Pixel ({2} x {3} PPI).", result?.Width, result?.Height, result?.HorizontalResolution, result?.VerticalResolution));
        return result;
      }
    }
  }
}
