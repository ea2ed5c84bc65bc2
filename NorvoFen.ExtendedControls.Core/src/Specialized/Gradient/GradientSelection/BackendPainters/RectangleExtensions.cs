/*
 * Returns a rectangle's midpoint using integer division, so odd sizes round toward the top-left: a
 * 5-wide rectangle at x 0 gives x 2.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendPainters
{
    internal static class RectangleExtensions
    {
        public static Point Center(this Rectangle rect)
        {
            return new Point(rect.Left + rect.Width / 2,
                             rect.Top + rect.Height / 2);
        }
    }
}
