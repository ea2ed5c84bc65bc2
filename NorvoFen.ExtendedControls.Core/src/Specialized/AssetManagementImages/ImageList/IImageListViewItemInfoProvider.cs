/*
 * Supplies file metadata for an image list item: extension, byte size, width and height in pixels,
 * and file date.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    /// <summary>
    /// If implemented by a derived class of IImageListViewItem
    /// the file size for the specific object can be provided,
    /// which will include the information in the ToolTip and
    /// the Category Overview. 
    /// </summary>
    public interface IImageListViewItemInfoProvider
    {
        string FileExtension { get; }
        /// <summary>
        /// A long, so sizes beyond two gigabytes still fit.
        /// </summary>
        long FileSize { get; }
        int PixelWidth { get; }
        int PixelHeight { get; }
        DateTime FileDate { get; }
    }
}
