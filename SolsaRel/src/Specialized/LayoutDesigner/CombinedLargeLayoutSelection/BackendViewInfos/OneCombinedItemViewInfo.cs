/*
 * Finds the layout block under a point and leaves Layout null on a miss. After an 8-pixel left
 * margin, each slot is one block plus a 4-pixel gap. Only the block part counts, and only within
 * the frame row below the caption.
 */
using System.Drawing;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos
	{
	internal static class OneCombinedItemViewInfo
		{
		public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos)
			{
			var result = new HitTestResult();

			{
			location.X -= 8;

			int oneBlockWidth = DimensionInfos.OneLayoutBlockWidth + 4;
			int index = location.X / oneBlockWidth;
			// Integer division truncates toward zero, so points just left of the margin would also
			// give index 0 without the X >= 0 test.
			if ((infos != null) && (location.X >= 0) && (index < infos.Length))
				{
				if (location.X % oneBlockWidth < DimensionInfos.OneLayoutBlockWidth)
					{
					int yStart = DimensionInfos.FontHeight + 2;
					if ((location.Y >= yStart) && (location.Y <= yStart + ImageInfos.LayoutRahmenHeight))
						result.Layout = infos[index];
					}
				}
			}

			return result;
			}
		}
	}
