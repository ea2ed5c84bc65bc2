/*
 * Draws one header entry at x on the top edge: first the frame image picked from the entry's
 * state, then its thumbnail in the content area.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendPainters;

internal static class OneHeaderItemPainter
{
	public static void Paint(Graphics graphics, BackendHeaderItemWrapper info, int startX)
	{
		doPaint(graphics, info, new Point(startX, 0), info.State);
	}

	private static void doPaint(
		Graphics graphics,
		BackendHeaderItemWrapper info,
		Point location,
		ItemState state)
	{
		// 1. den Rahmen zeichnen.
		bool selected = state.HasFlag(ItemState.Selected);
		bool hover = state.HasFlag(ItemState.Hover);

		// Selected wins over Hover when both flags are set, and neither flag gives the plain
		// frame.
		Image img = selected
			? ImageInfos.LayoutRahmenSelektiert
			: hover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen;

		// The destination takes the image's own size but the source only its top-left
		// LayoutRahmenWidth by LayoutRahmenHeight pixels, so differing sizes get scaled.
		graphics.DrawImage(
			img,
			new Rectangle(location, img.Size),
			new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight),
			GraphicsUnit.Pixel);

		// 2. drin liegt das Bild.
		Image content = info.UnderlyingInfo.ThumbnailImage;
		// Without a thumbnail only the frame shows; otherwise the thumbnail is stretched to
		// LayoutInhaltSize, ignoring its aspect ratio.
		if (content != null)
		{
			graphics.DrawImage(
				content,
				new Rectangle(
					location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top,
					ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height),
				new Rectangle(0, 0, content.Width, content.Height),
				GraphicsUnit.Pixel);
		}
	}
}
