/*
 * Computes where a header entry sits from its Index alone; null gives Rectangle.Empty.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

internal static class OneHeaderItemViewInfo
{
	public static Rectangle CalcDrawRectangle(BackendHeaderItemWrapper layout)
	{
		if(layout == null)
		{
			return Rectangle.Empty;
		}

		// Index 0 starts at 19 and each next entry sits one frame width plus 6 further right, so
		// index 2 starts at 19 + 2 × (frame width + 6); y is always 0.
		int x_links = 19 + layout.Index * (ImageInfos.LayoutRahmenWidth + 6);
		int y_links = 0;

		return new Rectangle(
			x_links,
			y_links,
			ImageInfos.LayoutRahmenWidth,
			ImageInfos.LayoutRahmenHeight);
	}
}
