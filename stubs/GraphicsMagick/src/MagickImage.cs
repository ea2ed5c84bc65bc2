// Stand-in for GraphicsMagick.NET: an image built from a Bitmap, resized and turned back into a Bitmap by Magick.NET.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GraphicsMagick
{
  public sealed class MagickGeometry
  {
    public MagickGeometry(string value)
    {
      MagickNativeLoader.EnsureLoaded();
      Value = new ImageMagick.MagickGeometry(value);
    }

    internal ImageMagick.MagickGeometry Value { get; }
  }

  public sealed class MagickImage : IDisposable
  {
    private readonly ImageMagick.MagickImage _image;
    private readonly float _horizontalResolution;
    private readonly float _verticalResolution;

    public MagickImage(Bitmap bitmap)
    {
      MagickNativeLoader.EnsureLoaded();

      _horizontalResolution = bitmap.HorizontalResolution;
      _verticalResolution = bitmap.VerticalResolution;

      using (var stream = new MemoryStream())
      {
        bitmap.Save(stream, ImageFormat.Png);
        stream.Position = 0;
        _image = new ImageMagick.MagickImage(stream);
      }
    }

    public void Resize(MagickGeometry geometry)
    {
      _image.Resize(geometry.Value);
    }

    public Bitmap ToBitmap()
    {
      using (var stream = new MemoryStream())
      {
        _image.Write(stream, ImageMagick.MagickFormat.Png32);
        stream.Position = 0;

        using (var decoded = new Bitmap(stream))
        {
          var result = new Bitmap(decoded);
          if (_horizontalResolution > 0 && _verticalResolution > 0)
            result.SetResolution(_horizontalResolution, _verticalResolution);
          return result;
        }
      }
    }

    public void Dispose()
    {
      _image.Dispose();
    }
  }
}
