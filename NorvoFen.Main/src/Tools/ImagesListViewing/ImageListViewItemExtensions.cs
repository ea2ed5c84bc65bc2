/*
 * Extension helpers for ImageListView items and adaptors. One helper writes an asset's alt text
 * into the Name column. The others use reflection to reach non-public library members: the
 * thumbnail extractor, the adaptor's disposed field, an item's cached image and its subitem text.
 * Each depends on those member names existing in the loaded library.
 */
using System;
using System.Drawing;
using System.Reflection;
using Manina.Windows.Forms;
using Manina.Windows.Forms.ImageListViewItemAdaptors;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Tools.ImagesListViewing
{
    /// <summary>
    /// Class ImageListViewItemExtensions.
    /// </summary>
    public static class ImageListViewItemExtensions
    {

        /// <summary>
        /// Updates the image asset sub items.
        /// </summary>
        /// <param name="item">The item.</param>
        public static void UpdateImageAssetSubItems(this ImageListViewItem item)
        {
            // Tag must hold a WebImageAsset. The Name column shows its dynamic alt text, with
            // String.Empty passed as the argument.
            item.SetSubItemText(ColumnType.Name, ((WebImageAsset)item.Tag).GetDynamicAltText(String.Empty));
        }

        /// <summary>
        /// Thumbnails the extractor_ from file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="size">The size.</param>
        /// <param name="useEmbeddedThumbnails">The use embedded thumbnails.</param>
        /// <param name="useExifOrientation">if set to <c>true</c> [use exif orientation].</param>
        /// <param name="useWIC">if set to <c>true</c> [use wic].</param>
        /// <returns>The thumbnail.</returns>
        public static Image ThumbnailExtractor_FromFile(String filePath, Size size, UseEmbeddedThumbnails useEmbeddedThumbnails, Boolean useExifOrientation, Boolean useWIC)
        {
            // Looks up the extractor type by its full name inside the assembly that defines
            // ImageListViewItem.
            var type = typeof(ImageListViewItem).Assembly.GetType("Manina.Windows.Forms.ThumbnailExtractor");
            // The static FromFile method is invoked with the five arguments in its parameter
            // order. The "as" cast yields null if the result is not an Image.
            return type.InvokeMember("FromFile", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.InvokeMethod,
                null, null, new Object[] { filePath, size, useEmbeddedThumbnails, useExifOrientation, useWIC }) as Image;
        }

        public static Boolean GetDisposed(this FileSystemAdaptor item)
        {
            var type = typeof(FileSystemAdaptor);
            // Reads the private "disposed" field of this particular adaptor instance.
            var result = (Boolean)type.InvokeMember("disposed", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, item, new Object[0]);
            return result;
        }

        public static Image GetCachedImage(this ImageListViewItem item, CachedImageType imageType)
        {
            // Translates the caller's CachedImageType into the library's own enum through its
            // numeric value, so both enums must use the same numbering.
            var type = item.GetType().Assembly.GetType("Manina.Windows.Forms.CachedImageType");
            var t = Enum.ToObject(type, (Int32)imageType);
            return item.GetType().InvokeMember("GetCachedImage", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.InvokeMethod, null, item, new[] { t }) as Image;
        }

        public static String GetSubItemText(this ImageListViewItem item, ColumnType type)
        {
            // Invokes the item's GetSubItemText for the given column; a result that is not a
            // String comes back as null.
            return item.GetType().InvokeMember("GetSubItemText", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.InvokeMethod, null, item, new Object[] { type }) as String;
        }
    }
}
