/*
 * Draws the plus button at startX, vertically centred in availableHeight; the Hover flag picks the
 * hover image, otherwise the normal one.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendPainters;

internal static class PlusPainter
{
    public static void Paint(Graphics graphics, ItemState state, int startX, int availableHeight)
    {
        var image = state.HasFlag(ItemState.Hover) ? ImageInfos.PlusImageHover : ImageInfos.PlusImageNormal;
        // Integer division rounds the top down, e.g. height 25 and plus height 10 give top 7.
        graphics.DrawImage(
            image: image,
            destRect: new Rectangle(new Point(startX, (availableHeight - ImageInfos.PlusHeight) / 2), image.Size),
            srcRect: new Rectangle(0, 0, ImageInfos.PlusWidth, ImageInfos.PlusHeight),
            srcUnit: GraphicsUnit.Pixel);
    }
}
