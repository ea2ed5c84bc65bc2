/*
 * Escapes multi-line text so it fits on a single line and restores it, and replaces {rnd}
 * placeholders with a number taken from the clock.
 */
using System;
using System.Globalization;
using System.IO.Pipes;
using System.Text.RegularExpressions;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    internal static class SimpleMessageHelper
    {
        public static string EncodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Backslashes are doubled before newlines become \n; in the other order, the
                // backslash written for a newline would be doubled too and decode as a literal
                // backslash followed by n.
                text = text.Replace(@"\", @"\\").Replace(Environment.NewLine, @"\n");
            }
            return text;
        }

        public static string DecodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = Regex.Replace(text, @"\\([\\n])", m => m.Groups[1].Value == "n" ? Environment.NewLine : @"\");
            }
            return text;
        }

        public static string ReplaceRandom(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Every {rnd} in one call gets the same number, the current DateTime.Now tick
                // count, because it is computed once before Replace runs.
                text = text.Replace("{rnd}", getRandomNumber().ToString(CultureInfo.InvariantCulture));
            }
            return text;
        }

        private static long getRandomNumber()
        {
            return DateTime.Now.Ticks;
        }
    }
}
