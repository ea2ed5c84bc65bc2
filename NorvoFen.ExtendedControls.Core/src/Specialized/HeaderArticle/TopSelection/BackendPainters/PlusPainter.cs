/*
 * Draws the plus image at a given X, centred vertically, using the hover image when the state has
 * the Hover flag.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendPainters
{
    internal static class PlusPainter
    {
        public static void Paint(Graphics graphics, ItemState state, int startX, int availableHeight)
        {
            var img = state.HasFlag(ItemState.Hover) ? ImageInfos.PlusImageHover : ImageInfos.PlusImageNormal;
            // Integer centring: with an available height of 70 and a plus height of 16, the top is
            // (70 − 16) / 2 = 27.
            graphics.DrawImage(img, new Rectangle(new Point(startX, (availableHeight - ImageInfos.PlusHeight)/2), img.Size), new Rectangle(0,0,ImageInfos.PlusWidth, ImageInfos.PlusHeight), GraphicsUnit.Pixel);
        }
    }
}
