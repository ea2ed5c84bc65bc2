/*
 * Draws an image stretched into a destination rectangle as a nine-slice grid, cutting source and
 * destination with the same pixel margins. calculateRectangles, using translateMargins, builds
 * both grids, and each source cell is drawn into its matching destination cell through
 * checkDrawImage. Corners keep their size, edges stretch along one axis, and the center stretches
 * along both.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SolsaRel.Specialized.Custom
{
    public static class ScaledImageDrawHelper
    {
        /// <summary>
        /// A null image draws nothing.
        /// </summary>
        public static void DrawImage(Graphics g, Image image, Padding sourceImageCutMargins, Rectangle destinationRectangle, ImageAttributes attributes = null)
        {
            if (image != null)
            {
                Rectangle sr1, sr2, sr3, sr4, sr5, sr6, sr7, sr8, sr9;
                // Sizes grow by one pixel, which lands in the center and the right and bottom
                // cells because the margins stay fixed. Example: a 10x10 image with margins of 3
                // gives an 11x11 rectangle, a center 5 wide, and a right column starting at 8 and
                // 3 wide.
                calculateRectangles(out sr1, out sr2, out sr3, out sr4, out sr5, out sr6, out sr7, out sr8, out sr9,
                    sourceImageCutMargins, new Rectangle(0, 0, image.Width + 1, image.Height + 1));
                
                Rectangle dr1, dr2, dr3, dr4, dr5, dr6, dr7, dr8, dr9;
                calculateRectangles(out dr1, out dr2, out dr3, out dr4, out dr5, out dr6, out dr7, out dr8, out dr9,
                    sourceImageCutMargins, new Rectangle(destinationRectangle.Left, destinationRectangle.Top, destinationRectangle.Width + 1, destinationRectangle.Height + 1));

                // Cells run row by row: 1 to 3 top, 4 to 6 middle, 7 to 9 bottom.
                checkDrawImage(image, g, sr1, dr1, attributes);
                checkDrawImage(image, g, sr2, dr2, attributes);
                checkDrawImage(image, g, sr3, dr3, attributes);
                checkDrawImage(image, g, sr4, dr4, attributes);
                checkDrawImage(image, g, sr5, dr5, attributes);
                checkDrawImage(image, g, sr6, dr6, attributes);
                checkDrawImage(image, g, sr7, dr7, attributes);
                checkDrawImage(image, g, sr8, dr8, attributes);
                checkDrawImage(image, g, sr9, dr9, attributes);
            }
        }

        private static void calculateRectangles(out Rectangle sr1, out Rectangle sr2, out Rectangle sr3, out Rectangle sr4, out Rectangle sr5, out Rectangle sr6, out Rectangle sr7, out Rectangle sr8, out Rectangle sr9,
            Padding sourceImageCutMargins, Rectangle rectangle)
        {
            // m is relative to the rectangle, so m.Right and m.Bottom are where the right column
            // and bottom row begin, and x or y is added for absolute positions.
            var m = translateMargins(sourceImageCutMargins, rectangle);
            var x = rectangle.Left;
            var y = rectangle.Top;

            sr1 = new Rectangle(x, y, m.Left, m.Top);
            sr2 = new Rectangle(x + m.Left, y, m.Width, m.Top);
            // rectangle.Width - m.Right equals margins.Right, so right-column cells are exactly as
            // wide as that margin.
            sr3 = new Rectangle(x + m.Right, y, rectangle.Width - m.Right, m.Top);

            sr4 = new Rectangle(x, y + m.Top, m.Left, m.Height);
            sr5 = new Rectangle(x + m.Left, y + m.Top, m.Width, m.Height);
            sr6 = new Rectangle(x + m.Right, y + m.Top, rectangle.Width - m.Right, m.Height);

            sr7 = new Rectangle(x, y + m.Bottom, m.Left, rectangle.Height - m.Bottom);
            sr8 = new Rectangle(x + m.Left, y + m.Bottom, m.Width, rectangle.Height - m.Bottom);
            sr9 = new Rectangle(x + m.Right, y + m.Bottom, rectangle.Width - m.Right, rectangle.Height - m.Bottom);
        }

        /// <summary>
        /// Zero margins, or margins exceeding the rectangle, give empty or negative cells. For
        /// example, margins of 6 and 6 on an 11-wide rectangle leave a center width of -1.
        /// </summary>
        private static void checkDrawImage(Image i, Graphics g,
            Rectangle sr, Rectangle dr, ImageAttributes attributes)
        {
            // Nichts machen, wenn der Ausschnitt ungültig ist.
            if (sr.Width > 0 && sr.Height > 0 && dr.Width > 0 && dr.Height > 0)
            {
                if (attributes == null)
                {
                    g.DrawImage(i, dr, sr, GraphicsUnit.Pixel);
                }
                else
                {
                    // The overload that takes ImageAttributes needs the source as separate
                    // coordinates rather than a Rectangle.
                    g.DrawImage(
                        i,
                        dr,
                        sr.X, sr.Y, sr.Width, sr.Height,
                        GraphicsUnit.Pixel,
                        attributes);
                }
            }
        }

        private static Rectangle translateMargins(Padding margins, Rectangle rectangle)
        {
            return new Rectangle(margins.Left, margins.Top, rectangle.Width - margins.Right - margins.Left, rectangle.Height - margins.Bottom - margins.Top);
        }
    }
}
