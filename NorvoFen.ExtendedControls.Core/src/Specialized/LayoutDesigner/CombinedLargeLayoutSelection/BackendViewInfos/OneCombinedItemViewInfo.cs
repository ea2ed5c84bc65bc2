/*
 * Maps a point in the layout bar to the tile under it. Tiles are counted from a 19-pixel left
 * offset in blocks of OneLayoutBlockWidth plus a 6-pixel gap. Only the frame's height below the
 * name row counts, so gaps, names and empty space give a result with no Layout.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos
{
	internal static class OneCombinedItemViewInfo
	{
		/// <summary>
		/// Finds the layout under the given point; the gaps between the layouts and the text line hit nothing.
		/// </summary>
		public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos)
		{
			var result = new HitTestResult();

			var x = location.X - 19;
			var oneBlockWidth = DimensionInfos.OneLayoutBlockWidth + 6;
			// Negative x is checked because integer division truncates toward zero (-5 / 206 is
			// 0). With a block width of 200, X 230 gives index 1, remainder 5, a hit; X 220 gives
			// remainder 201, a gap.
			var index = x < 0 ? -1 : x / oneBlockWidth;

			if (infos != null && index >= 0 && index < infos.Length && x % oneBlockWidth < DimensionInfos.OneLayoutBlockWidth)
			{
				var yStart = DimensionInfos.FontHeight + DimensionInfos.DistanceTextToLayoutY;
				if (location.Y >= yStart && location.Y <= yStart + ImageInfos.LayoutRahmenHeight)
				{
					result.Layout = infos[index];
				}
			}

			return result;
		}
	}
}
