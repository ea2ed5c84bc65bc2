/*
 * Finds the first pair in a NorvoFenBuddyPair collection whose Name matches the key by
 * EqualsNoCase and returns its ValueBin. A null collection, an empty key or no match yields null.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;
using ZetaLongPaths;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    public static partial class NorvoFenBuddyPairExtensions
    {
        /// <summary>The binary value of the named pair; null when there is none.</summary>
        public static byte[] GetValueBin(this ICollection<NorvoFenBuddyPair> values, string key)
        {
            if (values == null || string.IsNullOrEmpty(key))
            {
                return null;
            }

            return values.FirstOrDefault(v => v.Name.EqualsNoCase(key))?.ValueBin;
        }
    }
}
