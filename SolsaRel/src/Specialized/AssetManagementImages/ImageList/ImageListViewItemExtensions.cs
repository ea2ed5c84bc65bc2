/*
 * Reaches two members of ImageListViewItem through reflection. Because the binding flags include
 * NonPublic, they can be invoked whether or not they are public. Each result is cast with "as", so
 * a return value of another type comes back as null.
 */
using System;
using System.Drawing;
using System.Reflection;
using Manina.Windows.Forms;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{
    public static class ImageListViewItemExtensions
    {
        public static Image GetCachedImage(this ImageListViewItem item, CachedImageType imageType)
        {
            Assembly asm = item.GetType().Assembly;

            // Rebuilds the argument by its integer value as the enum type named
            // "Manina.Windows.Forms.CachedImageType" in the item's own assembly, so the invoked
            // method receives exactly that type.
            object paramEnum = Enum.ToObject(asm.GetType("Manina.Windows.Forms.CachedImageType"), (int)imageType);

            return item.GetType()
                .InvokeMember("GetCachedImage",
                    BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.Instance
                    | BindingFlags.InvokeMethod,
                    null,
                    item,
                    new[] { paramEnum }) as Image;
        }

        public static string GetSubItemText(this ImageListViewItem item, ColumnType type)
        {
            return item.GetType()
                .InvokeMember("GetSubItemText",
                    BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.Instance
                    | BindingFlags.InvokeMethod,
                    null,
                    item,
                    new object[] { type }) as string;
        }

    }

}
