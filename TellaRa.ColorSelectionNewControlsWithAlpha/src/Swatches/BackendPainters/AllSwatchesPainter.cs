/*
 * Lays out swatch squares from left to right and wraps to a new row when x reaches the right edge.
 * Each square that fits fully gets the next running index and is drawn by OneSwatchPainter.
 */
using System.Drawing;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendDimensions;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendPainters
{
    internal static class AllSwatchesPainter
    {
        public static void Paint(Graphics graphics, Rectangle clientRectangle, Color[] colors, HitTestResult hit)
        {
            int x = clientRectangle.Left;
            int y = clientRectangle.Top;
            int index = 0;
            // Stops when a square would reach the bottom edge. When MaxColorItems is non-negative,
            // it also stops after that many swatches; a negative value means no limit.
            while (y + DimensionInfos.SquareSize < clientRectangle.Bottom && (DimensionInfos.MaxColorItems < 0 || index < DimensionInfos.MaxColorItems))
            {
                Point swatchPoint = new Point(x, y);
                Size swatchSize = new Size(DimensionInfos.SquareSize, DimensionInfos.SquareSize);
                // Only squares that lie wholly inside the client rectangle take an index. A square
                // clipped at the end of a row is skipped and uses up no color.
                if (clientRectangle.Contains(new Rectangle(swatchPoint, swatchSize)))
                {
                    OneSwatchPainter.Paint(graphics, swatchPoint, index, colors, hit);
                    index++;
                }
                x += DimensionInfos.SquareSize + DimensionInfos.SquareDistance;
                if (!(x < clientRectangle.Right))
                {
                    x = 0;
                    y += DimensionInfos.SquareSize + DimensionInfos.SquareDistance;
                }
            }
        }
    }
}
