/*
 * Extension methods that reach non-public ImageListViewItem members by reflection: a cached image
 * by type, and subitem text by column type or by custom-column Guid.
 */
using System;
using System.Drawing;
using System.Reflection;
using Manina.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    public static class ImageListViewItemExtensions
    {
        public static Image GetCachedImage(this ImageListViewItem item, CachedImageType imageType)
        {
            // The local CachedImageType is converted by its integer value into the library's own
            // CachedImageType, so both enums must keep matching numbers; a result that is not an
            // Image comes back as null.
            object val = Enum.ToObject(typeof(ImageListViewItem).Assembly.GetType("Manina.Windows.Forms.CachedImageType"), (int)imageType);
            return item.GetType().InvokeMember("GetCachedImage", (BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance), null, item, new object[] { val }) as Image;
        }

        public static string GetSubItemText(this ImageListViewItem item, ColumnType type)
        {
            return item.GetType().InvokeMember("GetSubItemText", (BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance), null, item, new object[] { type }) as string;
        }

        public static string GetSubItemText(this ImageListViewItem item, Guid guid)
        {
            return item.GetType().InvokeMember("GetSubItemText", (BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance), null, item, new object[] { guid }) as string;
        }

    }
}
