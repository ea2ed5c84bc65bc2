/*
 * Escapes multi-line text into a single line and back, and fills {rnd} placeholders with the
 * current tick count. It behaves like the importer's SimpleMessageHelper, except that it returns
 * the new text directly instead of reassigning it.
 */
namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    #region Using

    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    #endregion

    internal static class SimpleMessageHelper
    {
        public static string EncodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Doubling backslashes first keeps a literal backslash-n in the text apart from an
                // escaped newline once the text is decoded.
                return text.Replace(@"\", @"\\").Replace(Environment.NewLine, @"\n");
            }
            return text;
        }

        public static string DecodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // The regex consumes a backslash together with the character after it, from left
                // to right, so two backslashes followed by n decode to one backslash and n, not to
                // a newline, and a backslash before any other character stays as it is.
                return Regex.Replace(text, @"\\([\\n])", m => m.Groups[1].Value == "n" ? Environment.NewLine : @"\");
            }
            return text;
        }

        public static string ReplaceRandom(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // All placeholders in one call get the same tick value, which is formatted with
                // the invariant culture so no group separators appear.
                return text.Replace("{rnd}", getRandomNumber().ToString(CultureInfo.InvariantCulture));
            }
            return text;
        }

        private static long getRandomNumber()
        {
            return DateTime.Now.Ticks;
        }
    }
}
