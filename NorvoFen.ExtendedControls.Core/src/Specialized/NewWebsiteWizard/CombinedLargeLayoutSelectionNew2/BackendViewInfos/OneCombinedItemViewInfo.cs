/*
 * Maps a point to a layout in a two-column grid. The X position picks a column, and the Y
 * position, after fixed offsets, picks a card row. Row and column then give the array index.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos {
	static class OneCombinedItemViewInfo {
		public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos) {
			var result = new HitTestResult {
				Layout = null,
			};

			var col = getColIndex(location.X);
			// Points between the columns or outside both of them miss.
			if (col < 0) {
				return result;
			}

			// Removes the top offset; column 1 starts another 120 pixels lower.
			location.Y -= 58;
			if (col == 1) {
				location.Y -= 120;
			}

			var fullRecordSize = BackendDimensions.DimensionInfos.CoreGlobalInnerControlHeight - 8;
			// Points above the first row miss. The remainder within a row must fall inside the
			// padded card frame, with one pixel of slack at each edge.
			if (location.Y >= 0) {
				var cardIdx = (location.Y / fullRecordSize);
				var rest1 = location.Y % fullRecordSize;

				var asCard = (rest1 >= BackendDimensions.ImageInfos.LayoutInhaltPaddingColumn1.Top - 1)
					&& (rest1 <= BackendDimensions.ImageInfos.LayoutRahmenHeight - BackendDimensions.ImageInfos.LayoutInhaltPaddingColumn1.Bottom + 1);

				if (asCard) {
					// Cards run row by row, so row 2 in column 1 gives index 5. An index past the
					// array end misses.
					var selectedLayout2 = cardIdx * 2 + col;
					if ((selectedLayout2 >= 0) && (selectedLayout2 < infos.Length)) {
						result.Layout = infos[selectedLayout2];
					}
				}
			}

			return result;
		}

		private static int getColIndex(int posX) {
			var col1Start = 120;
			var col1End = col1Start + BackendDimensions.DimensionInfos.OneLayoutBlockWidth;

			var col2Start = col1End + 18;
			var col2End = col2Start + BackendDimensions.DimensionInfos.OneLayoutBlockWidth;

			// Shrinks each column to its padded content area plus one pixel on each side.
			col1Start += BackendDimensions.ImageInfos.LayoutInhaltPaddingColumn1.Left - 1;
			col1End -= BackendDimensions.ImageInfos.LayoutInhaltPaddingColumn1.Right - 1;
			col2Start += BackendDimensions.ImageInfos.LayoutInhaltPaddingColumn2.Left - 1;
			col2End -= BackendDimensions.ImageInfos.LayoutInhaltPaddingColumn2.Right - 1;

			if ((posX >= col1Start) && (posX <= col1End)) {
				return 0;
			}

			if ((posX >= col2Start) && (posX <= col2End)) {
				return 1;
			}

			return -1;
		}
	}
}
