/*
 * Magick scaler that forwards every IImageScaler member to MagickImageScaler, which already
 * returns Bitmap, so no casts are needed. Initialize hooks GraphicsMagick logging into the
 * application log through MagickHelper. MagickHelper's static flag makes that happen only once per
 * process, however many instances call it.
 */
using System.Drawing;
using NorvoFen.BaseImaging.ImplementationsCore;

namespace NorvoFen.BaseImaging.Implementations
{
  public sealed class ImageScalerMagick : IImageScaler
  {
    #region Explicit Interface Methods (9) 

    void IImageScaler.Initialize()
    {
      // Calls after the first return at once because of MagickHelper's static flag.
      MagickHelper.Initialize();
    }



    bool IImageScaler.NeedReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight)
    {
      // MagickImageScaler treats a null image as never needing reduction.
      return (MagickImageScaler.NeedReduceSizeProportionally(image, maxWidth, maxHeight));
    }



    bool IImageScaler.NeedReduceSizeProportionallyX(Bitmap image, int maxWidth)
    {
      return (MagickImageScaler.NeedReduceSizeProportionallyX(image, maxWidth));
    }



    bool IImageScaler.NeedReduceSizeProportionallyY(Bitmap image, int maxHeight)
    {
      return (MagickImageScaler.NeedReduceSizeProportionallyY(image, maxHeight));
    }



    Bitmap IImageScaler.ReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight)
    {
      // Returns the very same Bitmap when no reduction is needed and a new one otherwise. A caller
      // that disposes both the input and the result should compare references first.
      return (MagickImageScaler.ReduceSizeProportionally(image, maxWidth, maxHeight));
    }



    Bitmap IImageScaler.ReduceSizeProportionallyX(Bitmap image, int maxWidth)
    {
      return (MagickImageScaler.ReduceSizeProportionallyX(image, maxWidth));
    }



    Bitmap IImageScaler.ReduceSizeProportionallyY(Bitmap image, int maxHeight)
    {
      return (MagickImageScaler.ReduceSizeProportionallyY(image, maxHeight));
    }



    Bitmap IImageScaler.ScaleImage(Bitmap image, int width, int height)
    {
      return (MagickImageScaler.ScaleImage(image, width, height));
    }

    #endregion Explicit Interface Methods 
  }
}
