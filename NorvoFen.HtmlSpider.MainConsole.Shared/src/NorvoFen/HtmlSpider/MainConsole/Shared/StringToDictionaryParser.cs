/*
 * Turns key=value text into a dictionary with trimmed, lowercased keys, skipping blank lines and
 * lines starting with '#'. When a key repeats, the later line overwrites the earlier one.
 */
namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    #region Using

    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    #endregion

    internal static class StringToDictionaryParser
    {
        public static Dictionary<string, string> Parse(string raw)
        {
            // Splits on CRLF, CR or LF, and a null input yields an empty dictionary.
            return Parse(Regex.Split(raw ?? string.Empty, "\r\n|\r|\n"));
        }

        public static Dictionary<string, string> Parse(IEnumerable<string> rawLines)
        {
            var nameValues = new Dictionary<string, string>();

            if (rawLines == null)
            {
                return nameValues;
            }

            foreach (string line in rawLines)
            {
                if (string.IsNullOrWhiteSpace(line) ||
                    line.Trim().StartsWith("#"))
                {
                    continue;
                }

                // Splitting at the first '=' only lets values contain '='. Because empty entries
                // are removed, "key=" or "=value" yields a single part.
                string[] parts = line.Trim().Split(new[]
                {
                    '='
                }, 2, System.StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length == 2)
                {
                    nameValues[parts[0].Trim().ToLowerInvariant()] = SimpleMessageHelper.DecodeMultiLine(parts[1].Trim());
                }
                else
                {
                    // A line without two parts is stored whole as the key, and its decoded text is
                    // the value. For example, "Flag=" gives the key "flag=".
                    nameValues[line.Trim().ToLowerInvariant()] = SimpleMessageHelper.DecodeMultiLine(line.Trim());
                }
            }

            return nameValues;
        }
    }
}
