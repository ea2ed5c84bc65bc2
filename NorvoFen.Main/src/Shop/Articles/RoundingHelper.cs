/*
 * Extension that turns a decimal into an invariant-culture string with at most two decimals, and
 * prints values very close to zero as "0".
 */
using System;
using System.Globalization;

namespace NorvoFen.Main.Shop.Articles
{
    internal static class RoundingHelper
    {
        public static string Round(this decimal value)
        {
            // Values within 0.00001 of zero print as "0".
            if (Math.Abs(value - decimal.Zero) < 0.00001m)
            {
                return ((int) value).ToString(CultureInfo.InvariantCulture);
            }

            // Example: 3.456m gives "3.46" and 4.10m gives "4.1", because each # drops a trailing
            // zero.
            var result = value.ToString("0.##", CultureInfo.InvariantCulture);

            return result.EndsWith(".00") ? ((int) value).ToString(CultureInfo.InvariantCulture) : result;
        }
    }
}
