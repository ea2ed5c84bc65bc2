/*
 * Draws the plus button at the caller's x, vertically centered in availableHeight, using the hover
 * image when the state has the Hover flag.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendPainters;

internal static class PlusPainter
{
	public static void Paint(Graphics graphics, ItemState state, int startX, int availableHeight)
	{
		bool hover = state.HasFlag(ItemState.Hover);
		Image img = hover ? ImageInfos.PlusImageHover : ImageInfos.PlusImageNormal;

		// The destination uses the image's own size and the source a PlusWidth by PlusHeight
		// region; an odd leftover height rounds toward zero.
		graphics.DrawImage(
			img,
			new Rectangle(new Point(startX, (availableHeight - ImageInfos.PlusHeight) / 2), img.Size),
			new Rectangle(0, 0, ImageInfos.PlusWidth, ImageInfos.PlusHeight),
			GraphicsUnit.Pixel);
	}
}
