using System;

namespace NorvoFen.Main.Pages.Edit
{
    /// <summary>
    /// Tells absolute web addresses (with a scheme, e.g. "https://...") from relative ones.
    /// </summary>
    internal static class UrlAbsoluter
    {
        public static bool IsAbsoluteUrl(string url)
        {
            return !string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out var uri) && !uri.IsFile;
        }
    }
}
