/*
 * Turns web and FTP addresses typed by the user into forms the publishing setup can check, show
 * and store. Both validators apply the same test. MakeRealWwwAddress normalises an accepted
 * address and adds a scheme when it lacks one. MakeDisplayableWwwAddress strips the scheme again
 * for display.
 */
using System;
using System.Linq;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    static class WwwHelper
    {
        public static string MakeDisplayableWwwAddress(string wwwAddress)
        {
            // Null, empty or all-blank input yields an empty string rather than an exception.
            if (string.IsNullOrEmpty(wwwAddress) || wwwAddress.Trim().Length <= 0)
                return string.Empty;
            wwwAddress = wwwAddress.Trim();
            if (wwwAddress.StartsWith("http://"))
                return wwwAddress.Substring("http://".Length);
            if (wwwAddress.StartsWith("https://"))
                return wwwAddress.Substring("https://".Length);
            return wwwAddress;
        }

        public static bool IsValidEnteredWwwAddress(string uiWwwAddress)
        {
            if (string.IsNullOrEmpty(uiWwwAddress) || uiWwwAddress.Trim().Length <= 0)
                return false;
            // Backslashes become slashes before outer slashes are trimmed, so a typed
            // \example.com\ reduces to example.com.
            uiWwwAddress = uiWwwAddress.Replace('\\', '/').Trim().Trim('/');
            // Needs a dot followed by at least two word characters and no spaces: example.com
            // passes, while example.c and my site.com fail.
            return uiWwwAddress.Contains(".")
                && !uiWwwAddress.Contains(" ")
                && System.Text.RegularExpressions.Regex.IsMatch(uiWwwAddress, @"\.\w\w");
        }

        public static bool IsValidEnteredFtpAddress(string uiFtpAddress)
        {
            if (string.IsNullOrEmpty(uiFtpAddress) || uiFtpAddress.Trim().Length <= 0)
                return false;
            uiFtpAddress = uiFtpAddress.Replace('\\', '/').Trim().Trim('/');
            return uiFtpAddress.Contains(".")
                && !uiFtpAddress.Contains(" ")
                && System.Text.RegularExpressions.Regex.IsMatch(uiFtpAddress, @"\.\w\w");
        }

        public static string MakeRealWwwAddress(string uiWwwAddress)
        {
            if (string.IsNullOrEmpty(uiWwwAddress) || uiWwwAddress.Trim().Length <= 0)
                return string.Empty;
            uiWwwAddress = uiWwwAddress.Replace('\\', '/').Trim().Trim('/');
            if (uiWwwAddress.StartsWith("http://"))
                return uiWwwAddress;
            if (uiWwwAddress.StartsWith("https://"))
                return uiWwwAddress;
            return "http://" + uiWwwAddress;
        }
    }
}
