/*
 * Holds a fixed set of column fractions, each stored as a percentage with its denominator, and
 * picks from them by column count or by percentage, matching values within 0.001. CorrectWidths
 * resets all the given widths to the default for a column count when their sum exceeds 100.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using NorvoFen.RuntimeBase.Sys;

#endregion

namespace NorvoFen.Main.Articles.ArticleDataInputs.ColumnWidths
    {
    internal static class ColumnWidthsCalculations
        {
        /// <summary>
        /// Lookups follow list order: 2/4 has the same 50 as 1/2, so any match for 50 returns 1/2.
        /// </summary>
        private static readonly List<WidthInfo> AvailableColumnWidths = new List<WidthInfo>
            {
            new WidthInfo ( "1/1" , perc(1/1d) , 1 ),
            new WidthInfo ( "1/2" , perc(1/2d) , 2 ),
            new WidthInfo ( "1/3" , perc(1/3d) , 3 ),
            new WidthInfo ( "2/3" , perc(2/3d) , 3 ),
            new WidthInfo ( "1/4" , perc(1/4d) , 4 ),
            new WidthInfo ( "2/4" , perc(2/4d) , 4 ),
            new WidthInfo ( "3/4" , perc(3/4d) , 4 ),
            new WidthInfo ( "1/5" , perc(1/5d) , 5 ),
            new WidthInfo ( "2/5" , perc(2/5d) , 5 ),
            new WidthInfo ( "3/5" , perc(3/5d) , 5 ),
            new WidthInfo ( "4/5" , perc(4/5d) , 5 )
            };

        public static IEnumerable<WidthInfo> GetAvailableColumnWidths ( Int32 columnCount )
            {
            return AvailableColumnWidths.Where(w => isAllowedDivisor(w.Divisor , columnCount)).ToList();
            }

        private static Boolean isAllowedDivisor ( Int32 divisor , Int32 columnCount )
            {
            // Keeps fractions whose denominator is at least the column count; for 3 columns this
            // drops 1/1 and the halves but keeps thirds, quarters and fifths.
            return divisor >= columnCount;
            }

        public static WidthInfo GetDefaultWidth ( Int32 columnCount )
            {
            var def = 100d/columnCount;
            var found = AvailableColumnWidths.FirstOrDefault(p => Math.Abs(p.Value-def) < 0.001);
            // When no fraction fits, 1/1 is returned; 6 columns gives 16.67, which matches no
            // entry.
            return found ?? AvailableColumnWidths[0];
            }

        private static Double perc ( Double fac )
            => fac * 100;

        public static WidthInfo GetWidthByValue ( Double value )
            {
            var found = AvailableColumnWidths.FirstOrDefault(p => Math.Abs(p.Value - value) < 0.001);
            return found;
            }

        public static void CorrectWidths ( Int32 columnWidth , params Ref<WidthInfo>[] widths )
            {
            // Null refs and refs holding null are skipped; if the rest total over 100, as with 1/2
            // + 1/2 + 1/3 = 133.3, each non-null one is set to the default, which is 1/3 for 3
            // columns.
            var sum = sumUp(widths);
            if (sum <= 100)
                {
                return;
                }

            var def = GetDefaultWidth(columnWidth);

            foreach (var width in widths.Where(width => width?.Value != null))
                {
                width.Value = def;
                }
            }

        private static Double sumUp ( IEnumerable<Ref<WidthInfo>> widths )
            {
            return widths.Where(w => w?.Value != null).Sum(w => w.Value.Value);
            }
        }
    }
