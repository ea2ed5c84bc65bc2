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
                int y1 = location.X / SquareSizeWithFrame;
                int x1 = location.Y / SquareSizeWithFrame;

                if (y1 >= maxSwatchesSize.Width || !(x1 < maxSwatchesSize.Height))
                {
                    hit.Index = -1;
                    hit.HitLocation = HitLocation.None;
                }
                else
                {
                    int index = y1 + maxSwatchesSize.Width * x1;

                    if (!(index < colors.Length))
                    {
                        hit.Index = -1;
                        hit.HitLocation = HitLocation.None;
                    }
                    else
                    {
                        int x2 = y1 * SquareSizeWithFrame;
                        int y2 = x1 * SquareSizeWithFrame;
                        Rectangle swatchArea = new Rectangle(x2, y2, SquareSizeWithoutFrame, SquareSizeWithoutFrame);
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
