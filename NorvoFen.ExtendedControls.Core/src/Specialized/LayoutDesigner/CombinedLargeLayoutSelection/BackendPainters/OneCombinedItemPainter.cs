/*
 * Paints one tile of the layout bar at a horizontal offset by passing the call straight to
 * OneLayoutPainter; it draws nothing itself.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendPainters
{
	internal static class OneCombinedItemPainter
	{
		public static void Paint(Graphics graphics, BackendLayoutWrapper info, int startX)
		{
			OneLayoutPainter.Paint(graphics, info, startX);
		}
	}
}
