/*
 * Typed getters over the parameter dictionary, all looking up the lowercased key: GetString
 * returns a found value with {rnd} filled in, while GetBool and GetInteger fall back on missing,
 * blank or unparsable values.
 */
namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    #region Using

    using System.Collections.Generic;
    using System.Globalization;

    #endregion

    internal static class DictionaryReaderExtensions
    {
        public static string GetString(this Dictionary<string, string> nameValues, string key, string fallBack = null)
        {
            if (!nameValues.TryGetValue(key.ToLowerInvariant(), out string valueStr))
            {
                return fallBack;
            }

            return SimpleMessageHelper.ReplaceRandom(valueStr);
        }

        public static bool GetBool(this Dictionary<string, string> nameValues, string key, bool fallBack = false)
        {
            // Whitespace-only values count as missing and give fallBack, the same as an absent
            // key.
            string valueStr = nameValues.TryGetValue(key.ToLowerInvariant(), out string v) ? v : null;
            if (string.IsNullOrWhiteSpace(valueStr))
            {
                return fallBack;
            }

            if (!bool.TryParse(valueStr, out bool valueFinal))
            {
                return fallBack;
            }

            return valueFinal;
        }

        public static int GetInteger(this Dictionary<string, string> nameValues, string key, int fallBack = 0)
        {
            string valueStr = nameValues.TryGetValue(key.ToLowerInvariant(), out string v) ? v : null;
            if (string.IsNullOrWhiteSpace(valueStr))
            {
                return fallBack;
            }

            // NumberStyles.Float already allows surrounding whitespace, a leading sign, a decimal
            // point and an exponent, so with AllowThousands this accepts the same forms as the
            // importer's GetInteger: "2,000" gives 2000, while "2.5" gives fallBack.
            if (!int.TryParse(valueStr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out int valueFinal))
            {
                return fallBack;
            }

            return valueFinal;
        }
    }
}
