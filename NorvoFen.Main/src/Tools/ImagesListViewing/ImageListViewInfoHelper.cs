/*
 * Creates default thumbnail view settings and converts them to and from the text form
 * "mode~width~height~details". The mode is written as its integer value. Deserialize starts from
 * the defaults, so any field that is missing or ignored keeps its default.
 */
using System;
using System.Drawing;
using Manina.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using EltaTor.Common;

namespace NorvoFen.Main.Tools.ImagesListViewing
{
    /// <summary>
    /// Class ImageListViewInfoHelper.
    /// </summary>
    internal static class ImageListViewInfoHelper
    {
        /// <summary>
        /// Creates the default.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>ImageListViewInfo.</returns>
        public static ImageListViewInfo CreateDefault(Int32 width = -1, Int32 height = -1)
        {
            // -1 means "use the default", so CreateDefault(200) keeps the width of 200 and takes
            // the default height.
            if (width == -1)
            {
                width = AssetManagementImageList.DefaultThumbnailSize.Width;
            }

            if (height == -1)
            {
                height = AssetManagementImageList.DefaultThumbnailSize.Height;
            }

            var result = new ImageListViewInfo
            {
                ThumbnailSize = new Size(width, height),
                ViewMode = ImageListViewMode.Thumbnails,
                ShowDetailsOnThumbnails = true
            };

            return result;
        }

        /// <summary>
        /// Serializes the specified image list view info.
        /// </summary>
        /// <param name="info">image list view info</param>
        /// <returns>
        /// <see cref="String" /> serialized image list view info
        /// </returns>
        public static String Serialize(ImageListViewInfo info)
        {
            if (info == null) return null;

            // The "d" format writes the enum's numeric value. A width of 120, a height of 90 and
            // details shown give "n~120~90~True", where n is the mode number.
            return $"{info.ViewMode:d}~{info.ThumbnailSize.Width}~{info.ThumbnailSize.Height}~{info.ShowDetailsOnThumbnails}";
        }

        /// <summary>
        /// Deserializes an image list view info from the specified string.
        /// </summary>
        /// <param name="raw"> serialized <see cref="ImageListViewInfo" /> string</param>
        /// <returns>
        /// image list view info
        /// </returns>
        public static ImageListViewInfo Deserialize(String raw)
        {
            // Null, empty or whitespace-only input returns null rather than the defaults, so
            // callers must handle null.
            if (String.IsNullOrEmpty(raw) || raw.Trim().Length <= 0) return null;

            var info = CreateDefault();

            var parts = raw.Split('~');
            // With fewer than three fields, for example "1~120", the defaults are returned
            // unchanged.
            if (parts.Length >= 3)
            {
                info.ViewMode = (ImageListViewMode)ConvertHelper.ToInt32(parts[0]);
                info.ThumbnailSize = new Size(ConvertHelper.ToInt32(parts[1]), ConvertHelper.ToInt32(parts[2]));
                // A three-field string with no details flag keeps the default of true.
                if (parts.Length > 3)
                {
                    info.ShowDetailsOnThumbnails = ConvertHelper.ToBoolean(parts[3]);
                }
            }

            return info;
        }
    }
}
