/*
 * Computes where a layout block sits inside the strip, from its Index and the frame and font
 * sizes.
 */
using System.Drawing;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos
	{
	internal static class OneLayoutViewInfo
		{
		public static Rectangle CalcDrawRectangle(BackendLayoutWrapper layout)
			{
			if (layout == null)
				return Rectangle.Empty;

			// 8 and 4 equal InnerControlPaddingLeft and OneLayoutBlockDistanceX; with width 100,
			// Index 2 gives 8 + 2 * 104 = 216.
			int x = 8 + layout.Index * (ImageInfos.LayoutRahmenWidth + 4);
			int y = 0;
			// Height covers frame, label and 2 pixel gap, matching CoreGlobalInnerControlHeight.
			return new Rectangle(x, y, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight + DimensionInfos.FontHeight + 2);
			}
		}
	}
