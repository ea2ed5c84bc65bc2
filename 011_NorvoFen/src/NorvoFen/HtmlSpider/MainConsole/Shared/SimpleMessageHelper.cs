namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    #region Using

    using System;
    using System.Globalization;

    #endregion

    internal static class SimpleMessageHelper
    {
        public static string EncodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text.Replace(Environment.NewLine, @"\n");
            }
            return text;
        }

        public static string DecodeMultiLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text.Replace(@"\n", Environment.NewLine);
            }
            return text;
        }

        public static string ReplaceRandom(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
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
