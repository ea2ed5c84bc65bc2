using System;

namespace NorvoFen.Main
{
    internal static class NullableDateTimeExtensions
    {
        /// <summary>The date in the short form of the current culture; empty for no date.</summary>
        public static string ToShortDateString(this DateTime? date)
        {
            return date?.ToShortDateString() ?? string.Empty;
        }

        /// <summary>Whether a date is given (neither null nor DateTime.MinValue/MaxValue).</summary>
        public static bool IsDateValid(this DateTime? date)
        {
            return NorvoFen.RuntimeBase.Sys.DateTimeHelper.IsDateValid(date);
        }
    }
}
