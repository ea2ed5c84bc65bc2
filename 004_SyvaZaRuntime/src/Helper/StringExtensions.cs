using System;

namespace SyvaZa.Runtime.Helper
{
    internal static class StringExtensions
    {
        public static bool ContainsNoCase(this string text, string part)
        {
            return text != null && part != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
