/*
 * Extension helpers for collections of NorvoFenBuddyPair name/value entries: a multi-line text
 * dump, lookup and insert-or-update by Name through EqualsNoCase, and an entry-by-entry copy. When
 * several entries match a key, GetValue and SetValue both act on the first one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZetaLongPaths;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    public static partial class NorvoFenBuddyPairExtensions
    {
        public static string Dump(this ICollection<NorvoFenBuddyPair> values)
        {
            var sb = new StringBuilder();

            if (values == null)
            {
                sb.AppendLine("(NULL)");
            }
            else
            {
                sb.AppendLine($"{values.Count} values.");
                for (var i = 0; i < values.Count; i++)
                {
                    // ICollection has no indexer, so each pass walks the collection again from the
                    // start. The null-conditional operators keep a null entry from throwing.
                    var value = values.Skip(i).FirstOrDefault();
                    sb.AppendLine($"[{i + 1}.] '{value?.Name}' = '{value?.Value}' (type '{value?.Value?.GetType()}').");
                }
            }

            // Trim drops the newline that the last AppendLine leaves. For example, one pair a=x
            // yields "1 values." followed by "[1.] 'a' = 'x' (type ...)".
            return sb.ToString().Trim();
        }

        public static string GetValue(this ICollection<NorvoFenBuddyPair> values, string key)
        {
            if (values == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            // Returns null when no entry matches, so a missing key and a stored null value look
            // the same.
            return values.FirstOrDefault(v => v.Name.EqualsNoCase(key))?.Value;
        }

        /// <summary>
        /// Unlike GetValue, this method requires a non-null values collection. A new key calls Add,
        /// so an array such as the one DoClone returns throws NotSupportedException.
        /// </summary>
        public static void SetValue(this ICollection<NorvoFenBuddyPair> values, string key, string value)
        {
            var existingValue = values.FirstOrDefault(v => v.Name.EqualsNoCase(key));
            if (existingValue == null)
            {
                values.Add(new NorvoFenBuddyPair { Name = key, Value = value });
            }
            else
            {
                existingValue.Value = value;
            }
            
        }

        public static IEnumerable<NorvoFenBuddyPair> DoClone(this IEnumerable<NorvoFenBuddyPair> value)
        {
            if (value == null)
            {
                return null;
            }

            // ToArray creates the copies immediately. They are shallow, so each copy shares its
            // Name and Value references with the source.
            return value.Select(v => v.doClone()).ToArray();
        }

        /// <summary>
        /// Null entries stay null in the copy.
        /// </summary>
        private static NorvoFenBuddyPair doClone(this NorvoFenBuddyPair value)
        {
            return value == null
                ? null
                : new NorvoFenBuddyPair { Name = value.Name, Value = value.Value };
        }
        
    }
}
