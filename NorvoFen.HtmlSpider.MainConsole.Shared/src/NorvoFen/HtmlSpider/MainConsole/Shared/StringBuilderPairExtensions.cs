/*
 * Appends one key=value line per call to a StringBuilder and returns the same builder for
 * chaining. StringToDictionaryParser reads these lines back into a dictionary.
 */
namespace NorvoFen.HtmlSpider.MainConsole.Shared
{
    #region Using

    using System.Globalization;
    using System.Text;

    #endregion

    internal static class StringBuilderPairExtensions
    {
        /// <summary>
        /// Adds the entry to the string.
        /// Sample output:
        /// 'key=value\n'.
        /// </summary>
        /// <param name="sb">StringBuilder instance.</param>
        /// <param name="key">Entry key.</param>
        /// <param name="value">Entry value.</param>
        /// <returns>Current StringBuilder.</returns>
        public static StringBuilder AddIt(this StringBuilder sb, string key, string value)
        {
            // String values pass through EncodeMultiLine here, and the parser applies
            // DecodeMultiLine to the text after the first '='.
            sb.AppendLine(key + "=" + SimpleMessageHelper.EncodeMultiLine(value));

            return sb;
        }

        public static StringBuilder AddIt(this StringBuilder sb, string key, bool value)
        {
            // Under invariant culture a bool is written as True or False, for example exit=True.
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}", key, value));

            return sb;
        }

        public static StringBuilder AddIt(this StringBuilder sb, string key, int value)
        {
            // Invariant culture fixes the number format regardless of the machine's locale, for
            // example port=50123.
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}", key, value));

            return sb;
        }
    }
}
