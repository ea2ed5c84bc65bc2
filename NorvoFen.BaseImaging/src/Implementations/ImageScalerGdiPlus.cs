/*
 * GDI+ scaler that forwards each IImageScaler member unchanged to the static ImageScaler class, so
 * the size tests and rounding are whatever ImageScaler defines. Initialize does nothing, so no
 * setup is needed before use. All members are explicit interface implementations and can only be
 * called through IImageScaler.
 */
using System.Drawing;
using EltaTor.Tools;
using EltaTor.Tools.Imaging;

namespace NorvoFen.BaseImaging.Implementations
{
  public sealed class ImageScalerGdiPlus : IImageScaler
  {
    #region Explicit Interface Methods (9) 

    void IImageScaler.Initialize()
    {
    }



    /// <summary>
    /// Arguments pass straight through; no null or range checks are done here.
    /// </summary>
    bool IImageScaler.NeedReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight)
    {
      return (ImageScaler.NeedReduceSizeProportionally(image, maxWidth, maxHeight));
    }



    bool IImageScaler.NeedReduceSizeProportionallyX(Bitmap image, int maxWidth)
    {
      return (ImageScaler.NeedReduceSizeProportionallyX(image, maxWidth));
    }



    bool IImageScaler.NeedReduceSizeProportionallyY(Bitmap image, int maxHeight)
    {
      return (ImageScaler.NeedReduceSizeProportionallyY(image, maxHeight));
    }



    Bitmap IImageScaler.ReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight)
    {
      // The cast throws InvalidCastException if ImageScaler returns something other than a Bitmap;
      // a null result passes through as null.
      return (Bitmap)(ImageScaler.ReduceSizeProportionally(image, maxWidth, maxHeight));
    }



    Bitmap IImageScaler.ReduceSizeProportionallyX(Bitmap image, int maxWidth)
    {
      return (Bitmap)(ImageScaler.ReduceSizeProportionallyX(image, maxWidth));
    }



    Bitmap IImageScaler.ReduceSizeProportionallyY(Bitmap image, int maxHeight)
    {
      return (Bitmap)(ImageScaler.ReduceSizeProportionallyY(image, maxHeight));
    }



    Bitmap IImageScaler.ScaleImage(Bitmap image, int width, int height)
    {
      // Same cast rule as the reduce methods.
      return (Bitmap)(ImageScaler.ScaleImage(image, width, height));
    }

    #endregion Explicit Interface Methods 
  }
}
