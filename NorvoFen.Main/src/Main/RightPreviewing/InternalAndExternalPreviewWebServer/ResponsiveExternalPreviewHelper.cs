using System.Text.RegularExpressions;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    /// <summary>
    /// Prepares a page for the preview at several device sizes: a page without a viewport gets one
    /// that follows the width of the (device) frame it is shown in.
    /// </summary>
    internal static class ResponsiveExternalPreviewHelper
    {
        private const string ViewportMeta = "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\">";

        public static string InsertAdditionalHtml(string html)
        {
            if (string.IsNullOrEmpty(html) || Regex.IsMatch(html, @"<meta[^>]+name\s*=\s*[""']viewport[""']", RegexOptions.IgnoreCase))
            {
                return html;
            }

            return Regex.Replace(html, "(<head\\b[^>]*>)", "$1" + ViewportMeta, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
