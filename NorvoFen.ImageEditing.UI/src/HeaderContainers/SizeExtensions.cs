/*
 * Returns a copy of a Size with its height replaced; Size is a struct, so the caller's value stays
 * unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools;
using NorvoFen.ImageEditing.UI.UIImageOperations;

namespace NorvoFen.ImageEditing.UI.HeaderContainers
{
    static class SizeExtensions
    {
        public static Size SetHeight(this Size size, int newHeight)
        {
            size.Height = newHeight;
            return size;
        }
    }
}
