/*
 * Draws the plus button at startX, using the hover image when the Hover flag is set. It centers
 * the button vertically in the height it is given.
 */
using System.Drawing;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendPainters
{
    internal static class PlusPainter
    {
        public static void Paint(Graphics graphics, ItemState state, int startX, int availableHeight)
        {
            bool hover = state.HasFlag(ItemState.Hover);
            Image image = hover ? ImageInfos.PlusHover : ImageInfos.PlusNormal;

            // For an availableHeight of 60 and a plus height of 20, y is (60 - 20) / 2 = 20.
            // Integer division drops an odd leftover pixel, and a plus taller than the space gives
            // a negative y.
            graphics.DrawImage(
                image,
                new Rectangle(new Point(startX, (availableHeight - ImageInfos.PlusHeight) / 2), image.Size),
                new Rectangle(0, 0, ImageInfos.PlusWidth, ImageInfos.PlusHeight),
                GraphicsUnit.Pixel);
        }
    }
}
