/*
 * Looks up a value by name in a collection of NorvoFenBuddyPair. It returns null for a null
 * collection, an empty key or no match; otherwise it returns the Value of the first pair whose
 * Name matches via EqualsNoCase.
 */
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.TaskBarBuddy.BackendCommunication;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    public static class NorvoFenBuddyPairExtensions
    {
        public static string GetValue(this ICollection<NorvoFenBuddyPair> values, string key)
        {
            if (values == null || string.IsNullOrEmpty(key))
                return null;

            var pair = values.FirstOrDefault(v => v.Name.EqualsNoCase(key));
            return pair?.Value;
        }
    }
}
