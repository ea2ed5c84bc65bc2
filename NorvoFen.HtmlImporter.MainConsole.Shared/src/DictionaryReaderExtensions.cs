/*
 * Reads typed values out of a string-to-string dictionary of exchange parameters and converts byte
 * arrays to and from hexadecimal text. The single-value getters look up the lowercased key and
 * return fallBack when the key is missing, and the bool, float and integer getters also fall back
 * on blank or unparsable text. GetString and GetStrings pass each value they find through
 * SimpleMessageHelper.ReplaceRandom, while the typed getters do not.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    internal static class DictionaryReaderExtensions
    {
        public static string ByteArrayToHexString(byte[] value)
        {
            // Null and an empty array both give null, not an empty string, so the reading side
            // cannot tell them apart, and HexStringToByteArray turns either back into null.
            if (value == null || value.Length == 0)
            {
                return null;
            }

            // SoapHexBinary writes two uppercase hex digits per byte, so the bytes 0x0A and 0xFF
            // become "0AFF".
            SoapHexBinary hex = new SoapHexBinary(value);
            return hex.ToString();
        }

        public static byte[] HexStringToByteArray(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            // Malformed hex text makes Parse throw instead of returning null.
            return SoapHexBinary.Parse(value).Value;
        }

        public static string GetString(
           this Dictionary<string, string> nameValues,
           string key,
           string fallBack = null)
        {
            string result;
            // The key is lowercased with the invariant culture, so values must be stored under
            // lowercase keys unless the dictionary's comparer ignores case, and a null key throws
            // before any lookup.
            if (!nameValues.TryGetValue(key.ToLowerInvariant(), out result))
            {
                return fallBack;
            }

            // Only a value that was found goes through ReplaceRandom; fallBack is returned
            // untouched, so a fallBack containing {rnd} keeps it literally.
            return SimpleMessageHelper.ReplaceRandom(result);
        }

        public static string[] GetStrings(
            this Dictionary<string, string> nameValues,
            string keyPrefix)
        {
            var resultList = new List<string>();
            var i = 0;

            while (true)
            {
                // Index 0 reads the bare prefix and later indexes append the number, so the prefix
                // "url" probes url, url1, url2 and so on.
                var key = i <= 0 ? keyPrefix : keyPrefix + i.ToString();

                string result;
                if (nameValues.TryGetValue(key.ToLowerInvariant(), out result))
                {
                    resultList.Add(SimpleMessageHelper.ReplaceRandom(result));
                    i++;
                }
                else
                {
                    // A missing bare prefix does not end the scan, but the first missing numbered
                    // key does. With url, url1 and url3 present the result holds two values and
                    // url3 is never read; with only url1 and url2 present it holds those two.
                    if (i > 0)
                    {
                        break;
                    }
                    i++;
                }
            }

            // When nothing matches, the result is an empty array, never null.
            return resultList.ToArray();
        }

        public static bool GetBool(
            this Dictionary<string, string> nameValues,
            string key,
            bool fallBack = false)
        {
            string result;
            string str = nameValues.TryGetValue(key.ToLowerInvariant(), out result) ? result : null;
            // Empty or whitespace-only values count as absent, so a key stored with no value
            // yields fallBack just like a missing one.
            if (string.IsNullOrWhiteSpace(str))
            {
                return fallBack;
            }

            bool retVal;
            // bool.TryParse accepts true or false in any letter case with surrounding whitespace;
            // anything else, such as 1 or yes, gives fallBack.
            return !bool.TryParse(str, out retVal)
                ? fallBack
                : retVal;
        }

        public static float GetFloat(
            this Dictionary<string, string> nameValues,
            string key,
            float fallBack = 0f)
        {
            string result;
            string str = nameValues.TryGetValue(key.ToLowerInvariant(), out result) ? result : null;
            if (string.IsNullOrWhiteSpace(str))
            {
                return fallBack;
            }

            float retVal;
            // The invariant culture makes the dot the decimal separator and the comma a thousands
            // separator, so "1,234.5" gives 1234.5 and "2e3" gives 2000.
            return !float.TryParse(
                str,
                NumberStyles.AllowLeadingWhite
                | NumberStyles.AllowTrailingWhite
                | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowDecimalPoint
                | NumberStyles.AllowThousands
                | NumberStyles.AllowExponent,
                CultureInfo.InvariantCulture,
                out retVal)
                    ? fallBack
                    : retVal;
        }

        public static int GetInteger(
            this Dictionary<string, string> nameValues,
            string key,
            int fallBack = 0)
        {
            string result;
            string str = nameValues.TryGetValue(key.ToLowerInvariant(), out result) ? result : null;
            if (string.IsNullOrWhiteSpace(str))
            {
                return fallBack;
            }

            int retVal;
            // With AllowDecimalPoint and AllowExponent, int.TryParse accepts text that works out
            // to a whole number: "1.0" gives 1 and "1e3" gives 1000, while "1.5" or a value
            // outside the int range gives fallBack.
            return !int.TryParse(
                str,
                NumberStyles.AllowLeadingWhite
                | NumberStyles.AllowTrailingWhite
                | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowDecimalPoint
                | NumberStyles.AllowThousands
                | NumberStyles.AllowExponent,
                CultureInfo.InvariantCulture,
                out retVal)
                    ? fallBack
                    : retVal;
        }
    }
}
