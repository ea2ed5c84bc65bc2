/*
 * Builds ImageFileInformation display strings for an image, either from a Manina image list item's
 * info provider or straight from a file path read through ZetaLongPaths and ImageHelper. Both
 * paths give the type as the extension in upper case without its dot, so ".jpg" becomes "JPG".
 * Dimensions read as width x height, for example "1920x1080", and the date uses the "g" short
 * date-and-time pattern of the current culture. Both paths share FormatSize, which hands
 * StringHelper.FormatFileSize a callback that decides how the value it passes back is rounded.
 */
using System;
using System.Drawing;
using Manina.Windows.Forms;
using EltaTor.Tools;
using ZetaLongPaths;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{

    public static class ImageFileInformationHelper
    {
        public static ImageFileInformation GetInformation(IImageListViewItemInfoProvider infoProvider)
        {
            ImageFileInformation imageFileInformation = new ImageFileInformation();
            imageFileInformation.Type = infoProvider.FileExtension.ToUpperInvariant().Trim('.');
            imageFileInformation.Dimensions = $"{infoProvider.PixelWidth}x{infoProvider.PixelHeight}";
            imageFileInformation.Size = FormatSize(infoProvider.FileSize);
            imageFileInformation.Date = infoProvider.FileDate.ToString("g");
            return imageFileInformation;
        }

        /// <summary>
        /// Returns null for a null or empty path. For a path whose file does not exist, only Type
        /// is set and the other three properties stay null; the preview control relies on this to
        /// drop those lines.
        /// </summary>
        public static ImageFileInformation GetInformation(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return null;
            ImageFileInformation imageFileInformation = new ImageFileInformation {Type = ZlpPathHelper.GetExtension(filePath).ToUpperInvariant().Trim('.')};
            if (ZlpIOHelper.FileExists(filePath))
            {
                Size dimensions = ImageHelper.GetImageDimensions(filePath);
                imageFileInformation.Dimensions = $"{dimensions.Width}x{dimensions.Height}";
                imageFileInformation.Size = FormatSize(ZlpIOHelper.GetFileLength(filePath));
                imageFileInformation.Date = ZlpIOHelper.GetFileLastWriteTime(filePath).ToString("g");
            }
            return imageFileInformation;
        }

        /// <summary>
        /// Only the rounding step is customised here; the callback's third argument is not used.
        /// Any round type not listed throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string FormatSize(long length) => StringHelper.FormatFileSize(length, (d, type, decimals) =>
        {
            switch (type)
            {
                case StringHelper.RoundType.DatastreamRounding:
                case StringHelper.RoundType.DatastreamRoundingWithoutDecimals:
                    {
                        // Rounds to tens with a floor of 1. For example 347.6 becomes 348, then
                        // 34.8, then 35, giving 350; a value of 3 becomes 0.3, which rounds to 0,
                        // so Math.Max returns 1.
                        return Math.Max(Math.Round((ulong)Math.Round(d, 0) / 10.0f, 0) * 10, 1);
                    }
                case StringHelper.RoundType.AutodeskInventor:
                    return Math.Round(d, 1);
                case StringHelper.RoundType.VoyagerStandard_WellKnown:
                case StringHelper.RoundType.VoyagerStandard_NoWellKnown:
                    return Math.Round(d, 2);
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        });
    }

}
