/*
 * Contract for scalers: tests whether a bitmap exceeds a width, a height or both, reduces it
 * proportionally to fit those limits, or scales it to an exact size. Initialize prepares the
 * backend.
 */
using System.Drawing;

namespace NorvoFen.BaseImaging
{
  public interface IImageScaler
  {
    void Initialize();
    bool NeedReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight);
    bool NeedReduceSizeProportionallyX(Bitmap image, int maxWidth);
    bool NeedReduceSizeProportionallyY(Bitmap image, int maxHeight);
    Bitmap ReduceSizeProportionally(Bitmap image, int maxWidth, int maxHeight);
    Bitmap ReduceSizeProportionallyX(Bitmap image, int maxWidth);
    Bitmap ReduceSizeProportionallyY(Bitmap image, int maxHeight);
    Bitmap ScaleImage(Bitmap image, int width, int height);
  }
}
