// Stand-in for ZetaLongPaths: the case-insensitive helpers on strings.
namespace ZetaLongPaths
{
    using System;
    using System.Text.RegularExpressions;

    public static partial class ZlpExtensions
    {
        public static int IndexOfNoCase(this string text, string part)
            => text == null || part == null ? -1 : text.IndexOf(part, StringComparison.OrdinalIgnoreCase);

        public static int LastIndexOfNoCase(this string text, string part)
            => text == null || part == null ? -1 : text.LastIndexOf(part, StringComparison.OrdinalIgnoreCase);

        /// <summary>Replaces every occurrence of the part, whatever its case.</summary>
        public static string ReplaceNoCase(this string text, string oldValue, string newValue)
            => string.IsNullOrEmpty(text) || string.IsNullOrEmpty(oldValue)
                ? text
                : Regex.Replace(text, Regex.Escape(oldValue), (newValue ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
    }
}
