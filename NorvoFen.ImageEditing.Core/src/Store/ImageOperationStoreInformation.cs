/*
 * Keeps one stored operation as a name plus an array of "name=value" strings that XmlSerializer
 * can write, while Operation is attached only at run time. Values are read and written with the
 * invariant culture, so "x=0.5" reads back as 0.5 under any culture. SetValue drops every entry
 * with the prefix before appending, which leaves one entry per name, placed at the end.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using NorvoFen.ImageEditing.Core.ImageOperations;

namespace NorvoFen.ImageEditing.Core.Store
{
    /// <summary>
    /// One stored image operation: its name and its values ("name=value"), so that it can be
    /// replayed on the original image and kept as XML.
    /// </summary>
    public sealed class ImageOperationStoreInformation
    {
        public string OperationName { get; set; }

        public string[] Values { get; set; } = new string[0];

        [XmlIgnore]
        public BaseImageOperation Operation { get; set; }

        internal string GetValue(string name)
        {
            // The "=" keeps the name "x" from matching an entry such as "xy=3"; a null Values
            // counts as empty.
            string prefix = name + "=";
            string entry = (Values ?? new string[0]).FirstOrDefault(v => v.StartsWith(prefix, StringComparison.Ordinal));
            return entry?.Substring(prefix.Length);
        }

        internal float GetFloat(string name)
        {
            string value = GetValue(name);
            // A missing name reads as 0.
            return value == null ? 0f : float.Parse(value, CultureInfo.InvariantCulture);
        }

        internal int GetInt(string name)
        {
            string value = GetValue(name);
            return value == null ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
        }

        internal void SetValue(string name, object value)
        {
            string prefix = name + "=";
            Values = (Values ?? new string[0]).Where(v => !v.StartsWith(prefix, StringComparison.Ordinal))
                .Concat(new[] { prefix + Convert.ToString(value, CultureInfo.InvariantCulture) }).ToArray();
        }
    }
}
