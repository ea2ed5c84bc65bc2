/*
 * Turns key=value text into a dictionary with lower-cased keys, the reverse of
 * StringBuilderPairExtensions. Lines are split on CRLF, CR or LF. Blank lines and lines starting
 * with # are skipped, and a later duplicate key overwrites an earlier one: x=1 followed by X=2
 * leaves x=2.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    internal static class StringToDictionaryParser
    {
        public static Dictionary<string, string> Parse(string raw)
        {
            return Parse(Regex.Split(raw ?? string.Empty, "\r\n|\r|\n"));
        }

        public static Dictionary<string, string> Parse(IEnumerable<string> rawLines)
        {
            var newNameValues = new Dictionary<string, string>();

            if (rawLines != null)
            {
                foreach (var originalLine in rawLines)
                {
                    if (!string.IsNullOrWhiteSpace(originalLine) && !originalLine.Trim().StartsWith("#"))
                    {
                        var trimmedLine = originalLine.Trim();
                        // RemoveEmptyEntries combined with the Length == 2 test means a line like
                        // a=b=c or a= does not yield exactly two parts.
                        var keyValue = trimmedLine.Split(
                                new[] { '=' },
                                System.StringSplitOptions.RemoveEmptyEntries);
                        if (keyValue.Length == 2)
                        {
                            newNameValues[keyValue[0].Trim().ToLowerInvariant()] = SimpleMessageHelper.DecodeMultiLine(keyValue[1].Trim());
                        }
                        else
                        {
                            // Such a line is stored with the whole trimmed line as its key and as
                            // its decoded value, so a= gives key "a=" rather than key "a".
                            newNameValues[originalLine.Trim().ToLowerInvariant()] = SimpleMessageHelper.DecodeMultiLine(originalLine.Trim());
                        }
                    }
                }
            }

            return newNameValues;
        }
    }
}
