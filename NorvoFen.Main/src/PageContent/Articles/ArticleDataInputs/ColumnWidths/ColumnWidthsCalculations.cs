using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths
{
	/// <summary>
	/// Gives the fixed set of fractional column widths as percentages, filters them by column count
	/// and shrinks widths whose total is over 100 percent.
	/// </summary>
	internal static class ColumnWidthsCalculations
	{
		private static readonly List<WidthInfo> AvailableColumnWidths = new List<WidthInfo> {
			new WidthInfo(@"1/1", perc(1), columns: 1),
			new WidthInfo(@"1/2", perc(1.0/2), columns: 2),
			new WidthInfo(@"1/3", perc(1.0/3), columns: 3),
			new WidthInfo(@"2/3", perc(2.0/3), columns: 3),
			new WidthInfo(@"1/4", perc(1.0/4), columns: 4),
			new WidthInfo(@"2/4", perc(2.0/4), columns: 4),
			new WidthInfo(@"3/4", perc(3.0/4), columns: 4),
			new WidthInfo(@"1/5", perc(1.0/5), columns: 5),
			new WidthInfo(@"2/5", perc(2.0/5), columns: 5),
			new WidthInfo(@"3/5", perc(3.0/5), columns: 5),
			new WidthInfo(@"4/5", perc(4.0/5), columns: 5)
		};

		public static IEnumerable<WidthInfo> GetAvailableColumnWidths(int columnCount)
		{
			// Keeps only entries whose Divisor is at least columnCount, in table order, and
			// returns them as a new list.
			return AvailableColumnWidths.Where(w => isAllowedDivisor(w.Divisor, columnCount)).ToList();
		}

		private static bool isAllowedDivisor(int divisor, int columnCount)
		{
			return divisor >= columnCount;
		}

		public static WidthInfo GetDefaultWidth(int columnCount)
		{
			// For example, 3 columns gives 33.333, which matches "1/3" within 0.001. Counts with
			// no entry, such as 6 (16.667) or 0 (infinity), fall back to "1/1".
			double def = 100.0 / columnCount;
			WidthInfo w = AvailableColumnWidths.FirstOrDefault(p => Math.Abs(p.Value - def) < 0.001);
			return w ?? AvailableColumnWidths[0];
		}

		private static double perc(double fac)
		{
			return fac * 100.0;
		}

		public static WidthInfo GetWidthByValue(double value)
		{
			// Returns null when no entry is within 0.001 of the value; for example, 30 matches
			// nothing.
			WidthInfo w = AvailableColumnWidths.FirstOrDefault(p => Math.Abs(p.Value - value) < 0.001);
			return w;
		}

		public static void CorrectWidths(int columnWidth, params Ref<WidthInfo>[] widths)
		{
			// Totals of up to 100 leave every width unchanged. Example for 2 columns: "2/3" and
			// "1/2" sum to 116.67, so both are set to the default "1/2".
			if (sumUp(widths) <= 100.0) {
				return;
			}

			WidthInfo correctedWidth = GetDefaultWidth(columnWidth);
			// Null refs and refs holding no width are skipped; all the others get the same default
			// width.
			foreach (Ref<WidthInfo> width in widths.Where(width => width?.Value != null)) {
				width.Value = correctedWidth;
			}
		}

		private static double sumUp(IEnumerable<Ref<WidthInfo>> widths)
		{
			// ReSharper disable once PossibleInvalidOperationException
			return widths.Where(w => w?.Value != null).Sum(w => w.Value.Value);
		}
	}
}
