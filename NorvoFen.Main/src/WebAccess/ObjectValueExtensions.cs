/*
 * Helpers for collections of ObjectValue key/value entries: a text dump, lookup by key,
 * insert-or-update and cloning. GetValue and SetValue each match keys with EqualsNoCase and act
 * only on the first match, so later entries with an equal key are ignored.
 */
namespace NorvoFen.Main.WebAccess
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using ZetaLongPaths;
    using NorvoFen.Main.MiscHelper;

    public static class ObjectValueExtensions
    {
        public static string Dump(this ICollection<ObjectValue> values)
        {
            var sb = new StringBuilder();
            // A null collection dumps as the single line "(NULL)" rather than throwing.
            if (values == null)
            {
                sb.AppendLine("(NULL)");
            }
            else
            {
                sb.AppendLine($"{values.Count} values.");
                for (int i = 0; i < values.Count; i++)
                {
                    // ICollection has no indexer, so the i-th entry is reached by skipping from
                    // the start on every pass.
                    var ov = values.Skip(i).FirstOrDefault();
                    sb.AppendLine($"[{i + 1}.] '{(ov?.Key)}' = '{(ov?.Value)}' (type '{(ov?.Value?.GetType())}').");
                }
            }

            // Trim drops the newline left by the last AppendLine.
            return sb.ToString().Trim();
        }

        public static object GetValue(this ICollection<ObjectValue> values, string key)
        {
            if (values == null || string.IsNullOrEmpty(key))
            {
                return null;
            }

            var ov = values.FirstOrDefault((v) => v.Key.EqualsNoCase(key));
            // Null is returned both when no key matches and when the matched entry's Value is
            // null.
            return ov?.Value;
        }

        public static T GetValue<T>(this ICollection<ObjectValue> values, string key)
        {
            if (values == null || string.IsNullOrEmpty(key))
            {
                return default(T);
            }

            var ov = values.FirstOrDefault((v) => v.Key.EqualsNoCase(key));
            // A missing key gives default(T), while a stored value of another type makes the cast
            // throw InvalidCastException.
            return ov == null ? default(T) : (T)ov.Value;
        }

        public static void SetValue(this ICollection<ObjectValue> values, string key, object value)
        {
            var ov = values.FirstOrDefault((v) => v.Key.EqualsNoCase(key));

            if (ov == null)
            {
                // New keys are appended with the casing the caller passed.
                values.Add(new ObjectValue() { Key = key, Value = value });
            }
            else
            {
                ov.Value = value;
            }
        }

        public static IEnumerable<ObjectValue> DoClone(this IEnumerable<ObjectValue> value)
        {
            if (value == null)
            {
                return null;
            }

            // ToArray runs the cloning now, so later changes to the source entries do not reach
            // the copies.
            return value.Select(v => v.doClone()).ToArray();
        }

        private static ObjectValue doClone(this ObjectValue value)
        {
            if (value != null)
            {
                // The clone gets the same Value reference, so a mutable Value object is shared
                // with the original.
                return new ObjectValue() { Key = value.Key, Value = value.Value };
            }
            else
            {
                return null;
            }
        }
    }
}
