/*
 * Draws one swatch at a given point. A checkerboard goes down first so that translucent colors
 * show their alpha. The color is filled over it. Last comes a border, in the hover color when the
 * hit test points at this index.
 */
using System.Drawing;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendDimensions;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendPainters
{
    internal static class OneSwatchPainter
    {
        public static void Paint(Graphics graphics, Point pos, int index, Color[] colors, HitTestResult hit)
        {
            // An index past the end of the array gives Color.Empty, and nothing is drawn. This
            // lets the layout offer more slots than there are colors.
            Color color = colors.Length > index ? colors[index] : Color.Empty;
            if (color != Color.Empty)
            {
                Rectangle renderRectangle = new Rectangle(pos.X, pos.Y, DimensionInfos.SquareSize, DimensionInfos.SquareSize);
                // Only this texture brush is created and disposed here. The brush and pen come
                // from the skin manager and are not disposed.
                using (TextureBrush tb = new TextureBrush(DimensionInfos.CheckerBoardImage))
                {
                    graphics.FillRectangle(tb, renderRectangle);
                }
                graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(color), renderRectangle);
                // The border size is a fixed 17 pixels and is not derived from SquareSize.
                Rectangle selectionRectangle = new Rectangle(pos.X, pos.Y, 17, 17);
                graphics.DrawRectangle(ProducerSkinManager.Instance.GetUntranslatedPen(hit.HitLocation == HitLocation.Swatch && index == hit.Index ? DimensionInfos.AreasHoverBorderColor : DimensionInfos.AreasNormalBorderColor), selectionRectangle);
            }
        }
    }
}
