/*
 * Appends key=value lines to a StringBuilder in the format that StringToDictionaryParser reads
 * back, and returns the builder so calls can chain. String values pass through
 * SimpleMessageHelper.EncodeMultiLine, while bools and numbers are formatted with the invariant
 * culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    internal static class StringBuilderPairExtensions
    {
        public static StringBuilder AddIt(this StringBuilder sb, string key, string value)
        {
            sb.AppendLine(key + "=" + SimpleMessageHelper.EncodeMultiLine(value));
            return sb;
        }

        /// <summary>
        /// Writes one numbered key per item, starting at 1. For example, prefix "page" with two
        /// items gives page1=... and page2=..., and an empty sequence writes nothing.
        /// </summary>
        public static StringBuilder AddIt(this StringBuilder sb, string keyPrefix, IEnumerable<string> value)
        {
            var i = 1;
            foreach (var line in value)
            {
                sb.AppendLine($"{keyPrefix}{i}={SimpleMessageHelper.EncodeMultiLine(line)}");
                i++;
            }

            return sb;
        }

        /// <summary>
        /// A bool prints as True or False, so exit with true gives exit=True.
        /// </summary>
        public static StringBuilder AddIt(this StringBuilder sb, string key, bool value)
        {
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}", key, value));
            return sb;
        }

        public static StringBuilder AddIt(this StringBuilder sb, string key, float value)
        {
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}", key, value));
            return sb;
        }

        public static StringBuilder AddIt(this StringBuilder sb, string key, int value)
        {
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}", key, value));
            return sb;
        }
    }
}
