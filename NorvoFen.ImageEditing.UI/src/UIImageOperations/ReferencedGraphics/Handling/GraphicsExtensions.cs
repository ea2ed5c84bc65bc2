/*
 * Draws an image unscaled at float coordinates by first rounding them to the nearest whole pixel.
 */
using System.Drawing;

namespace NorvoFen.ImageEditing.UI.UIImageOperations.ReferencedGraphics.Handling
{
    internal static class GraphicsExtensions
    {
        /// <summary>
        /// Rounds the point with ToPoint, then calls the framework's Point overload.
        /// </summary>
        private static void DrawImageUnscaled(this Graphics graphics, Image image, PointF point)
        {
            graphics.DrawImageUnscaled(image, point.ToPoint());
        }

        public static void DrawImageUnscaled(this Graphics graphics, Image image, float x, float y)
        {
            graphics.DrawImageUnscaled(image, new PointF(x, y));
        }

    }
}
