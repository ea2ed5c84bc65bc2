using System.Drawing;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendPainters
{
	/// <summary>
	/// Der Painter für den Drag-Indikator (er hat nichts direkt zu tun mit den Layouts)
	/// </summary>
	internal static class DragIndicatorPainter
	{
		public static void Paint(Graphics graphics, int startX, int availableHeight)
		{
			var color = DimensionInfos.DragIndicatorColor;
			graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(color), new Rectangle(new Point(startX, (availableHeight - ImageInfos.LayoutRahmenHeight) / 2), new Size(DimensionInfos.DragIndicatorWidth, ImageInfos.LayoutRahmenHeight)));
		}
	}
}
