/*
 * Returns a rectangle's center using integer division, so width 5 at x 0 gives x 2.
 */
using System.Drawing;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendPainters
{
    static class RectangleExtensions
    {
        public static Point Center(this Rectangle rect)
        {
            return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }
    }
}
