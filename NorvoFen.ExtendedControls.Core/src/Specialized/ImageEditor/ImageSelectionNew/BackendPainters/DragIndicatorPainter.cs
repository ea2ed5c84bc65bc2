/*
 * Paints the drag insertion marker as a bar DragIndicatorWidth pixels wide and one frame high at
 * the caller's x, centered vertically.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendPainters;

using System.Drawing;

internal static class DragIndicatorPainter
{
	public static void Paint(Graphics graphics, int startX, int availableHeight)
	{
		Color color = DimensionInfos.DragIndicatorColor;

		// Vertical centering uses integer division, and a height below the frame height gives a
		// negative top.
		graphics.FillRectangle(
			ProducerSkinManager.Instance.GetUntranslatedBrush(color),
			new Rectangle(
				new Point(startX, (availableHeight - ImageInfos.LayoutRahmenHeight) / 2),
				new Size(DimensionInfos.DragIndicatorWidth, ImageInfos.LayoutRahmenHeight)));
	}
}
