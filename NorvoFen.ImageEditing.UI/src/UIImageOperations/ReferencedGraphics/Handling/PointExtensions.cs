/*
 * Converts float points and rectangles to integer ones by rounding each coordinate to the nearest
 * whole number.
 */
using System.Drawing;

namespace NorvoFen.ImageEditing.UI.UIImageOperations.ReferencedGraphics.Handling
{
    internal static class PointExtensions
    {
        public static Point ToPoint(this PointF point)
        {
            return Point.Round(point);
        }

        public static Rectangle ToRectangle(this RectangleF rect)
        {
            return Rectangle.Round(rect);
        }
    }
}
