/*
 * Draws the drag marker as a solid vertical bar, 3 pixels wide and as tall as the layout frame, at
 * the given x position in the drag indicator colour, centred vertically in the available height.
 */
namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendPainters
{
    using System.Drawing;
    using SolsaRel.Skinning;
    using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;

    /// <summary>
    /// Painter für die Drag-Markierung
    /// </summary>
    internal static class DragIndicatorPainter
    {
        public static void Paint(Graphics graphics, int startX, int availableHeight)
        {
            Color color = DimensionInfos.DragIndicatorColor;

            // The top edge is half the leftover height. For example, availableHeight 40 and frame
            // height 30 give y = 5.
            graphics.FillRectangle(
                SkinHelper.GetUntranslatedBrush(color),
                new Rectangle(
                    new Point(startX, ((availableHeight - ImageInfos.LayoutRahmenHeight) / 2)),
                    new Size(3, ImageInfos.LayoutRahmenHeight)));
        }
    }
}
