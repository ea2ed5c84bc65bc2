/*
 * Implements IImageLoaderSaver by forwarding each call to ImageHelper. All members are explicit,
 * so they are reachable only through the interface.
 */
using System.Drawing;
using EltaTor.Tools;
using EltaTor.Tools.Imaging;
using ZetaLongPaths;

namespace NorvoFen.BaseImaging.Implementations
{
  public sealed class ImageLoaderSaverGdiPlus : IImageLoaderSaver
  {
    #region Explicit Interface Methods (4) 

    void IImageLoaderSaver.Initialize()
    {
    }



    Bitmap IImageLoaderSaver.LoadImage(ZlpFileInfo filePath)
    {
      // The direct cast throws InvalidCastException if the loaded object is not a Bitmap.
      return (Bitmap)ImageHelper.LoadImage(filePath);
    }



    ZlpFileInfo IImageLoaderSaver.SaveImage(ZlpFileInfo filePath, Bitmap image)
    {
      // This overload passes the ZlpFileInfo itself, while the quality overload passes its
      // FullName. Both wrap the value ImageHelper returns in a new ZlpFileInfo.
      return new ZlpFileInfo(ImageHelper.SaveImage(image, filePath));
    }



    ZlpFileInfo IImageLoaderSaver.SaveImage(ZlpFileInfo filePath, Bitmap image, long jpegQuality)
    {
      return new ZlpFileInfo(ImageHelper.SaveImage(image, filePath.FullName, jpegQuality));
    }

    #endregion Explicit Interface Methods 
  }
}
