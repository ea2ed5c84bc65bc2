using System;

namespace NorvoFen.TaskBarBuddy
{
    /// <summary>
    /// The case-insensitive string comparisons the tray companion's code calls as extensions.
    /// </summary>
    internal static class StringExtensions
    {
        public static bool EqualsNoCase(this string one, string two)
        {
            return string.Equals(one, two, StringComparison.OrdinalIgnoreCase);
        }

        public static bool EqualsNoCase(this ZetaLongPaths.ZlpFileInfo one, string two)
        {
            return one != null && string.Equals(one.FullName, two, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ContainsNoCase(this string text, string part)
        {
            return text != null && part != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
