// Stand-in for Manina.Windows.Forms (ImageListView): items whose keys are file paths get their
// thumbnails and details from the file system.
namespace Manina.Windows.Forms
{
    using System;
    using System.Drawing;

    public partial class ImageListView
    {
        /// <summary>
        /// Gives thumbnails and detail columns for the keys of items.
        /// </summary>
        public abstract class ImageListViewItemAdaptor : IDisposable
        {
            public abstract Image GetThumbnail(object key, Size size, UseEmbeddedThumbnails useEmbeddedThumbnails, bool useExifOrientation, bool useWIC);

            public abstract Utility.Tuple<ColumnType, string, object>[] GetDetails(object key, bool useWIC);

            public abstract void Dispose();
        }
    }
}

namespace Manina.Windows.Forms.ImageListViewItemAdaptors
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    public class FileSystemAdaptor : ImageListView.ImageListViewItemAdaptor
    {
        // Read by name from outside, so the name stays.
        private bool disposed;

        public override Image GetThumbnail(object key, Size size, UseEmbeddedThumbnails useEmbeddedThumbnails, bool useExifOrientation, bool useWIC)
        {
            if (disposed)
            {
                return null;
            }

            var path = (string)key;
            // The useWIC flag reaches FromFile but is never read there, so this stub always
            // decodes through System.Drawing, unlike the library, which can load images through
            // the Windows Imaging Component when the flag is set.
            return File.Exists(path) ? ThumbnailExtractor.FromFile(path, size, useEmbeddedThumbnails, useExifOrientation, useWIC) : null;
        }

        /// <summary>
        /// Name, folder, type, size, dates and, for images, pixel dimensions.
        /// </summary>
        public override Utility.Tuple<ColumnType, string, object>[] GetDetails(object key, bool useWIC)
        {
            var path = (string)key;
            // Only name, folder, extension, file-system data and pixel size are given here, and
            // useWIC is ignored; the library's adaptor also reads image metadata such as Exif
            // fields to fill its other column types.
            var details = new List<Utility.Tuple<ColumnType, string, object>>
            {
                new Utility.Tuple<ColumnType, string, object>(ColumnType.Name, Path.GetFileName(path), Path.GetFileName(path)),
                new Utility.Tuple<ColumnType, string, object>(ColumnType.Path, Path.GetDirectoryName(path), Path.GetDirectoryName(path)),
                new Utility.Tuple<ColumnType, string, object>(ColumnType.Ext, Path.GetExtension(path), Path.GetExtension(path).TrimStart('.').ToUpperInvariant())
            };

            if (disposed || !File.Exists(path))
            {
                return details.ToArray();
            }

            var info = new FileInfo(path);
            details.Add(new Utility.Tuple<ColumnType, string, object>(ColumnType.Size, info.Length.ToString(), info.Length));
            details.Add(new Utility.Tuple<ColumnType, string, object>(ColumnType.CreationDate, info.CreationTime.ToString(), info.CreationTime));
            details.Add(new Utility.Tuple<ColumnType, string, object>(ColumnType.ChangeDate, info.LastWriteTime.ToString(), info.LastWriteTime));
            details.Add(new Utility.Tuple<ColumnType, string, object>(ColumnType.LastAccess, info.LastAccessTime.ToString(), info.LastAccessTime));
            details.Add(new Utility.Tuple<ColumnType, string, object>(ColumnType.Attributes, info.Attributes.ToString(), info.Attributes.ToString()));

            try
            {
                using (var stream = File.OpenRead(path))
                using (var image = Image.FromStream(stream, false, false))
                {
                    details.Add(new Utility.Tuple<ColumnType, string, object>(ColumnType.Dimensions, string.Empty, image.Size));
                }
            }
            catch (Exception x) when (x is ArgumentException || x is OutOfMemoryException || x is IOException)
            {
                // Not an image the framework can read: no dimensions.
            }

            return details.ToArray();
        }

        public override void Dispose()
        {
            disposed = true;
        }
    }
}

namespace Manina.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Makes a thumbnail of an image file: the image scaled down, proportions kept, to fit the
    /// size. An embedded thumbnail is used when asked for and it is large enough (or always,
    /// for Always); EXIF orientation turns the result upright when asked for.
    /// </summary>
    internal static class ThumbnailExtractor
    {
        private const int ExifOrientation = 0x0112;
        private const int ExifThumbnailData = 0x501B;

        public static Image FromFile(string filePath, Size size, UseEmbeddedThumbnails useEmbeddedThumbnails, bool useExifOrientation, bool useWIC)
        {
            using (var stream = File.OpenRead(filePath))
            using (var image = Image.FromStream(stream, false, false))
            {
                var source = image;
                Image embedded = null;
                try
                {
                    if (useEmbeddedThumbnails != UseEmbeddedThumbnails.Never && image.PropertyIdList.Contains(ExifThumbnailData))
                    {
                        embedded = Image.FromStream(new MemoryStream(image.GetPropertyItem(ExifThumbnailData).Value));
                        var largeEnough = embedded.Width >= size.Width || embedded.Height >= size.Height;
                        if (useEmbeddedThumbnails == UseEmbeddedThumbnails.Always || largeEnough)
                        {
                            source = embedded;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // An unreadable embedded thumbnail: the image itself is used.
                }

                var thumbnail = scale(source, size);
                embedded?.Dispose();

                if (useExifOrientation && image.PropertyIdList.Contains(ExifOrientation))
                {
                    thumbnail.RotateFlip(toRotateFlip(image.GetPropertyItem(ExifOrientation).Value[0]));
                }

                return thumbnail;
            }
        }

        private static Image scale(Image source, Size size)
        {
            var bounds = Utility.GetSizedImageBounds(source, new Rectangle(Point.Empty, size));
            var result = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, 0, 0, result.Width, result.Height);
            }

            return result;
        }

        private static RotateFlipType toRotateFlip(byte orientation)
        {
            switch (orientation)
            {
                case 2: return RotateFlipType.RotateNoneFlipX;
                case 3: return RotateFlipType.Rotate180FlipNone;
                case 4: return RotateFlipType.Rotate180FlipX;
                case 5: return RotateFlipType.Rotate90FlipX;
                case 6: return RotateFlipType.Rotate90FlipNone;
                case 7: return RotateFlipType.Rotate270FlipX;
                case 8: return RotateFlipType.Rotate270FlipNone;
                default: return RotateFlipType.RotateNoneFlipNone;
            }
        }
    }
}
