/*
 * Paints the drop marker: a 3-pixel-wide bar, as tall as an item frame, in the skin's drag
 * indicator colour, vertically centred in availableHeight at startX.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendPainters;

internal static class DragIndicatorPainter
{
    public static void Paint(Graphics graphics, int startX, int availableHeight)
    {
        var indicatorColor = DimensionInfos.DragIndicatorColor;
        // Centring example: height 40 and frame height 30 give top 5.
        graphics.FillRectangle(
            ProducerSkinManager.Instance.GetUntranslatedBrush(indicatorColor),
            new Rectangle(new Point(startX, (availableHeight - ImageInfos.LayoutRahmenHeight) / 2), new Size(3, ImageInfos.LayoutRahmenHeight)));
    }
}
