/*
 * Draws the plus image, picking the hover or normal version from the item state, vertically
 * centred at the given x position.
 */
using System.Drawing;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendPainters
{
	internal static class PlusPainter
	{
		public static void Paint(Graphics graphics, ItemState state, int startX, int availableHeight)
		{		
			var image = state.HasFlag(ItemState.Hover) ? ImageInfos.PlusHover : ImageInfos.PlusNormal;
			// With 40 available and a plus height of 16, y is (40 - 16) / 2 = 12.
			graphics.DrawImage(image, new Rectangle(new Point(startX, (availableHeight - ImageInfos.PlusHeight) / 2), image.Size), new Rectangle(0, 0, ImageInfos.PlusWidth, ImageInfos.PlusHeight), GraphicsUnit.Pixel);
		}
	}
}
