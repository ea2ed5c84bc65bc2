/*
 * Small helpers that return new Size and Rectangle values instead of changing them in place. Pad
 * insets a rectangle by a padding, e.g. (0,0,100,20) with 5 on all sides gives (5,5,90,10).
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs;

internal static class SizeExtensions
{
    public static Size SetWidth(this Size size, int newWidth)
    {
        return new Size(newWidth, size.Height);
    }

    public static Size SetHeight(this Size size, int newHeight)
    {
        return new Size(size.Width, newHeight);
    }

    /// <summary>
    /// Nothing is clamped: padding wider than the rectangle yields a negative width or height.
    /// </summary>
    public static Rectangle Pad(this Rectangle rect, Padding pad)
    {
        return new Rectangle(
            rect.X + pad.Left, 
            rect.Y + pad.Top, 
            rect.Width - (pad.Left + pad.Right),
            rect.Height - (pad.Top + pad.Bottom));
    }
}
