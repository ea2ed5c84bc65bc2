using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.MiscHelper;
using ZetaLongPaths;

namespace NorvoFen.Main.WebNotifications
{
    internal static class InfoValueExtensions
    {
        /// <summary>The value of the first pair whose key matches, ignoring case; null when none does.</summary>
        public static string GetValue(this IEnumerable<InfoValue> values, string key)
        {
            return values?.FirstOrDefault(v => v != null && v.Key.EqualsNoCase(key))?.Value;
        }
    }
}
