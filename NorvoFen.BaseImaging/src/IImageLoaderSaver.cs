/*
 * Contract for loading a file into a Bitmap and saving a Bitmap back, optionally with a JPEG
 * quality; each save returns the file that was written.
 */
using System.Drawing;
using ZetaLongPaths;

namespace NorvoFen.BaseImaging
{
  public interface IImageLoaderSaver
  {
    void Initialize();
    Bitmap LoadImage(ZlpFileInfo filePath);
    ZlpFileInfo SaveImage(ZlpFileInfo filePath, Bitmap image);
    ZlpFileInfo SaveImage(ZlpFileInfo filePath, Bitmap image, long jpegQuality);
  }
}
