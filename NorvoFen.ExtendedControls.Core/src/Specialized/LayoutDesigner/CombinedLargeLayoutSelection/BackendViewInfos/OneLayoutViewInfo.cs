/*
 * Gives the rectangle a layout tile occupies: x from HitTestHelper.GetCombinedItemStartX for the
 * wrapper's Index, top 0, one block wide and as tall as the bar's inner height; a null wrapper
 * yields Rectangle.Empty.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos
{
	/// <summary>
	/// Returns the rectangle a layout wrapper is drawn in.
	/// </summary>
	internal static class OneLayoutViewInfo
	{
		public static Rectangle CalcDrawRectangle(BackendLayoutWrapper layout)
		{
			if (layout == null)
			{
				return Rectangle.Empty;
			}

			return new Rectangle(
				HitTestHelper.GetCombinedItemStartX(layout.Index),
				0,
				DimensionInfos.OneLayoutBlockWidth,
				DimensionInfos.CoreGlobalInnerControlHeight);
		}
	}
}
