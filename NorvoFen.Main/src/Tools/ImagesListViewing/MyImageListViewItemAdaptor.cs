/*
 * Supplies ImageListView thumbnails for files on disk and adds support for SVG files. For a key
 * ending in ".svg", it renders the vector image to a bitmap and saves it as a temporary PNG. The
 * library's internal thumbnail extractor then builds the thumbnail from that PNG, so SVGs get the
 * same sizing and options as other images. All other files go to the base FileSystemAdaptor.
 * CoreImageAssetListControl creates one instance per batch of items it adds.
 */
using System;
using System.Drawing;
using System.Linq;
using Manina.Windows.Forms;
using Manina.Windows.Forms.ImageListViewItemAdaptors;
using static Manina.Windows.Forms.Utility;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;

namespace NorvoFen.Main.Tools.ImagesListViewing
{
    /// <summary>
    /// Class MyImageListViewItemAdaptor.
    /// Implements the <see cref="Manina.Windows.Forms.ImageListViewItemAdaptors.FileSystemAdaptor" />
    /// </summary>
    /// <seealso cref="Manina.Windows.Forms.ImageListViewItemAdaptors.FileSystemAdaptor" />
    public sealed class MyImageListViewItemAdaptor : FileSystemAdaptor
    {
        /// <summary>
        /// The owning image list control
        /// </summary>
        private readonly AssetManagementImageList _owningImageListControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="MyImageListViewItemAdaptor"/> class.
        /// </summary>
        /// <param name="owningImageListControl">The owning image list control.</param>
        public MyImageListViewItemAdaptor(AssetManagementImageList owningImageListControl)
        {
            this._owningImageListControl = owningImageListControl;
        }

        #region Overrides of FileSystemAdaptor

        /// <summary>Gets the thumbnail for the specified item.</summary>
        /// <param name="key"> The key that uniquely identifies the item whose thumbnail is requested.</param>
        /// <param name="size"> The size of the thumbnail.  Actual thumbnail size may be smaller than  the requested size.</param>
        /// <param name="useEmbeddedThumbnails">Specifies if embedded thumbnails in the image file metadata  will be used.</param>
        /// <param name="useExifOrientation">Specifies if image orientation information in the file  metadata will be used to rotate thumbnails.</param>
        /// <param name="useWIC">Specifies if the Windows Imaging Component (WIC) framework will  be utilized when extracting thumbnails.  Use of WIC may improve performance in some cases.</param>
        /// <returns>
        /// the thumbnail of specified image.
        /// </returns>
        public override Image GetThumbnail(Object key, Size size, UseEmbeddedThumbnails useEmbeddedThumbnails, Boolean useExifOrientation, Boolean useWIC)
        {
            // Reads the base class's private disposed flag through reflection. A disposed adaptor
            // returns no thumbnail instead of touching files.
            if (this.GetDisposed()) return null;

            // Keys are the file paths the items were created with; CoreImageAssetListControl uses
            // each asset's preview path.
            var filePath = (String)key;

            // The extension test ignores case, so "Logo.SVG" takes this branch as well as
            // "logo.svg".
            if (filePath.EndsWithAnyNoCase(new[] { ".svg" }))
            {
                try
                {
                    using (var svg = SvgHelper.RenderSvgToImage(filePath))
                    {
                        // The temporary path gets a ".png" extension so the extractor reads the
                        // saved file as a PNG.
                        var tempFile = ZlpFileInfo.GetTemp().ChangeExtension(".png");

                        try
                        {
                            new ZetaImagingLoaderSaver().SaveImage(tempFile, svg);

                            // The extractor is non-public in the library and is reached by
                            // reflection through ImageListViewItemExtensions. It applies the
                            // requested size and the embedded-thumbnail, EXIF and WIC options.
                            var img = ImageListViewItemExtensions.ThumbnailExtractor_FromFile(tempFile.FullName, size, useEmbeddedThumbnails, useExifOrientation, useWIC);
                            return img;
                        }
                        finally
                        {
                            // Runs after extraction returns or throws, so the temporary PNG is
                            // removed on both paths.
                            tempFile.SafeDelete();
                        }
                    }
                }
                catch (Exception x)
                {
                    // Any failure while rendering, saving or extracting is logged as a warning
                    // rather than raised to the list.
                    LogCentral.Current.Warn(x, "Ignoring exception while rendering SVG image „{0}“.", filePath);

                    // Null means this item simply shows no thumbnail.
                    return null;
                }
            }

            return base.GetThumbnail(key, size, useEmbeddedThumbnails, useExifOrientation, useWIC);
        }

        /// <summary>Gets the detail view columns for the view.</summary>
        /// <param name="key">The key that uniquely identifies the item whose details are requested.</param>
        /// <param name="useWIC">Specifies if the Windows Imaging Component (WIC) framework will be utilized when extracting details.  Use of WIC may improve performance in some cases.</param>
        /// <returns>
        /// the specific detail columns for the view.
        /// </returns>
        public override Manina.Windows.Forms.Utility.Tuple<ColumnType, string, object>[] GetDetails(Object key, Boolean useWIC)
        {
            // Copies the base adaptor's detail columns into a list and back to an array, so the
            // result has the same contents as the base result.
            var result = base.GetDetails(key, useWIC).ToList();

            return result.ToArray();
        }

        #endregion Overrides of FileSystemAdaptor
    }
}
