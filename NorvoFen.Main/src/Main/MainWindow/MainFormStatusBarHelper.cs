/*
 * Helpers for status bar text: one tells whether a text is an idle message such as "Ready" that
 * can be skipped, the other shortens a URL-like text for display.
 */
using ZetaLongPaths;

namespace NorvoFen.Main.Main.MainWindow
{
    public static class  MainFormStatusBarHelper
    {
        static internal bool IsIgnoreStatusBarText(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return true;
            // Trimming spaces, dots and tabs and lowercasing lets variants such as " Ready. " or
            // "DONE" match the fixed words below.
            text = text.Trim(new[] {' ', '.', '\t'}).ToLowerInvariant();
            return text == "ready"
                   || text == "bereit"
                   || text == "fertig"
                   || text == "done";
        }
        
        public static string BeautifyText(string value)
        {
            // Collapsing "&&" to "&" first and then doubling every "&" leaves each ampersand
            // doubled exactly once, e.g. "a&&b" becomes "a&b" and then "a&&b", so text already
            // escaped is not doubled twice.
            value = value.Replace("&&", "&")
                         .Replace("&", "&&");
            
            var protocolsLikeJustntShow = new[]
                                          {
                                              "http://",
                                              "https://",
                                              "ftp://"
                                          };
            foreach (string p in protocolsLikeJustntShow)
            {
                if (value.StartsWithNoCase(p))
                    value = value.Substring(p.Length);
            }
            
            // Removes every trailing slash, so a site root shown after the protocol loses its
            // closing "/".
            value = value.TrimEnd('/');
            
            return value;
        }
    }
}
