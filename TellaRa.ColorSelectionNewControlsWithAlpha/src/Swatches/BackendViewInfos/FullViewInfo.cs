/*
 * Works out the swatch grid from the client size and maps a mouse point to a swatch index in
 * row-major order. The grid's column and row counts come from coreCalcMaxSwatches. HitTest places
 * cells on a fixed 22-pixel pitch, with an 18-pixel square in each cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendDimensions;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos
{
    internal static class FullViewInfo
    {
        public static int CalcMaxSwatches(Size clientSize)
        {
            Size maxSwatchesSize = coreCalcMaxSwatches(clientSize);
            return maxSwatchesSize.Width * maxSwatchesSize.Height;
        }

        private static Size coreCalcMaxSwatches(Size clientSize)
        {
            int border = 4;
            int squareSize = DimensionInfos.SquareSize + DimensionInfos.SquareDistance;
            // Adding the 4-pixel border lets a last column count even when its trailing gap does
            // not fit. For example, with a pitch of 22, a width of 84 gives (84+4)/22 = 4 columns.
            int width = (clientSize.Width + border) / squareSize;
            int height = (clientSize.Height + border) / squareSize;
            return new Size(width, height);
        }

        public static HitTestResult HitTest(Point location, Size clientSize, Color[] colors)
        {
            HitTestResult hit = new HitTestResult
            {
                Location = location
            };
            // A point outside the client area gives None with index -1, and so does a null or
            // empty color array.
            if (!(location.X >= 0 && location.Y >= 0 && location.X < clientSize.Width && location.Y < clientSize.Height && colors != null) || colors.Length == 0)
            {
                hit.Index = -1;
                hit.HitLocation = HitLocation.None;
            }
            else
            {
                const int SquareSizeWithoutFrame = 18;
                const int SquareSizeWithFrame = SquareSizeWithoutFrame + 4;

                Size maxSwatchesSize = coreCalcMaxSwatches(clientSize);
                int column = location.X / SquareSizeWithFrame;
                int row = location.Y / SquareSizeWithFrame;

                // Cells beyond the grid's column or row count are misses, even if they fall inside
                // the client area.
                if (column >= maxSwatchesSize.Width || !(row < maxSwatchesSize.Height))
                {
                    hit.Index = -1;
                    hit.HitLocation = HitLocation.None;
                }
                else
                {
                    // Row-major index. For example, with 5 columns, column 2 in row 1 is index 7.
                    int index = column + maxSwatchesSize.Width * row;

                    // Grid cells past the last color are empty slots and count as misses.
                    if (!(index < colors.Length))
                    {
                        hit.Index = -1;
                        hit.HitLocation = HitLocation.None;
                    }
                    else
                    {
                        int left = column * SquareSizeWithFrame;
                        int top = row * SquareSizeWithFrame;
                        Rectangle swatchArea = new Rectangle(left, top, SquareSizeWithoutFrame, SquareSizeWithoutFrame);
                        // Example: the point (50,30) is in column 2, row 1, whose square covers x
                        // 44–61 and y 22–39, so it hits. The point (63,30) lies in the 4-pixel
                        // gap, so it is None.
                        if (swatchArea.Contains(location))
                        {
                            hit.Index = index;
                            hit.HitLocation = HitLocation.Swatch;
                        }
                        else
                        {
                            hit.Index = -1;
                            hit.HitLocation = HitLocation.None;
                        }
                    }
                }
            }

            return hit;
        }
    }
}
