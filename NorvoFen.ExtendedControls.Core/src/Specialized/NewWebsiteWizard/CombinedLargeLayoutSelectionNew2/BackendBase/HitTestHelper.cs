/*
 * Computes where each item sits in a two-column layout whose right column is shifted down, and
 * from that which items fall inside a rectangle and how many rows fit on a page.
 */
using System.Collections.Generic;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase
{
	internal static class HitTestHelper
	{
		/// <summary>
		/// Tests every index from 0 to itemCount - 1 one after another and yields those whose block
		/// overlaps the rectangle.
		/// </summary>
		public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
		{
			for (int i = 0; i < itemCount; i++)
			{
				if (getItemRectangle(i).IntersectsWith(rectangle))
				{
					yield return i;
				}
			}
		}

		/// <summary>
		/// Row height matches the block height in GetCombinedItemStart.
		/// </summary>
		public static int GetRowsPerPage(Rectangle rectangle)
			=> rectangle.Height / (DimensionInfos.CoreGlobalInnerControlHeight - 8);

		public static Point GetCombinedItemStart(int index)
		{
			// Even indexes go in the left column, odd ones in the right; index 5 gives row 2,
			// right column.
			int row = index / 2;
			int mod = index % 2;

			int bloxkWidth = DimensionInfos.OneLayoutBlockWidth + 18;
			int bloxkHeight = DimensionInfos.CoreGlobalInnerControlHeight - 8;
			int offsetHeight = 58;
			int offsetWidth = 120;

			if (mod == 0)
			{
				return new Point(offsetWidth, offsetHeight + row * bloxkHeight);
			}
			else
			{
				// The right column sits one block width plus 18 further right and 120 pixels lower
				// than the left one.
				return new Point(offsetWidth + bloxkWidth, offsetHeight + 120 + row * bloxkHeight);
			}
		}

		private static Rectangle getItemRectangle(int index)
		{
			return new Rectangle(GetCombinedItemStart(index), new Size(DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight));
		}
	}
}
