/*
 * Draws the drag indicator as a filled bar 3 pixels wide and ImageInfos.LayoutRahmenHeight tall at
 * startX, centred vertically in availableHeight, using the skin manager's brush for
 * DimensionInfos.DragIndicatorColor.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendPainters
{
    internal static class DragIndicatorPainter
    {
        public static void Paint(Graphics graphics, int startX, int availableHeight)
        {
            var dragIndicatorColor = DimensionInfos.DragIndicatorColor;

            // Top is (availableHeight - bar height) / 2 with integer division; for example 40 and
            // 31 give 4.
            graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(dragIndicatorColor), new Rectangle(new Point(startX, (availableHeight - ImageInfos.LayoutRahmenHeight) / 2), new Size(3, ImageInfos.LayoutRahmenHeight)));
        }
    }
}
