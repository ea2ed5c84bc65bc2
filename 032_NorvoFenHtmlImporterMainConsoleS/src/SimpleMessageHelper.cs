using System;
using System.Globalization;
using System.IO.Pipes;
using System.Text;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    internal static class SimpleMessageHelper
    {
        public static string EncodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Replace(@"\", @"\\").Replace(Environment.NewLine, @"\n");
            }
            return text;
        }

        public static string DecodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = decodeEscapes(text);
            }
            return text;
        }

        public static string ReplaceRandom(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Replace("{rnd}", getRandomNumber().ToString(CultureInfo.InvariantCulture));
            }
            return text;
        }

        private static string decodeEscapes(string text)
        {
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length && (text[i + 1] == 'n' || text[i + 1] == '\\'))
                {
                    sb.Append(text[i + 1] == 'n' ? Environment.NewLine : @"\");
                    i++;
                }
                else
                {
                    sb.Append(text[i]);
                }
            }
            return sb.ToString();
        }

        private static long getRandomNumber()
        {
            return DateTime.Now.Ticks;
        }
    }
}
