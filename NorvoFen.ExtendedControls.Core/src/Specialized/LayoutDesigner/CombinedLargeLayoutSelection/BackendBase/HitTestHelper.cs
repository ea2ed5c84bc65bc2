using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
	/// <summary>
	/// Hilfsklasse zum Auswerten von HitTests im Bereich der Combibox (einige KIs sind wegen des potentiell hohen Aufrufshäufigkeit als A90-Verstoß ausgelegt).
	/// </summary>
	internal static class HitTestHelper
	{
		/// <summary>
		/// Ruft Range ab mit Indices der Elemente der combined-Liste, die inheretn liegen, die rect überschneiden.
		/// </summary>
		public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
		{
			var inRange = new List<int>();
			if (itemCount <= 0)
			{
				return inRange.ToArray();
			}

			int firstIndexAtXOfRect = limitRange(
				getCombinedItemIndexAtX(rectangle.Left),
				0, itemCount - 1);

			int lastIndexAtXOfRect = limitRange(
				getCombinedItemIndexAtX(rectangle.Right),
				0, itemCount - 1);

			for (int i = firstIndexAtXOfRect; i <= lastIndexAtXOfRect; ++i)
			{
				inRange.Add(i);
			}

			return inRange.ToArray();
		}

		/// <summary>
		/// Quetscht Wert in vorgegebenen Bereich.
		/// </summary>
		static int limitRange(int value, int minValue, int maxValue)
		{
			return Math.Min(maxValue, Math.Max(value, minValue));
		}

		/// <summary>
		/// Ruft den Index des ersten Layouts-Items ab anhand x-koordinate.
		/// </summary>
		static int getCombinedItemIndexAtX(int x)
		{
			x -= 19;
				
			int totalLayoutWidth = DimensionInfos.OneLayoutBlockWidth + 6;

			int idx = x / totalLayoutWidth;

			return idx;
		}

		/// <summary>
		/// Ermittelt x-coord start punkt für ein element.
		/// </summary>
		public static int GetCombinedItemStartX(int index)
		{
			return 19
				+ (index * (DimensionInfos.OneLayoutBlockWidth + 6))
				;
		}


	}//cla H
}
