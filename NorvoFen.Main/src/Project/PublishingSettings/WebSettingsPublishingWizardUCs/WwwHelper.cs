/*
 * Normalises and checks web and FTP addresses typed into the UI. Every method first treats null,
 * empty or whitespace-only input as empty and then trims the value. The two checks and
 * MakeRealWwwAddress also turn backslashes into slashes and strip leading and trailing slashes.
 * MakeRealWwwAddress adds the http scheme that MakeDisplayableWwwAddress removes.
 */
using System;
using System.Text.RegularExpressions;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    internal static class WwwHelper
    {
        public static string MakeDisplayableWwwAddress(string wwwAddress)
        {
            if (String.IsNullOrEmpty(wwwAddress) || wwwAddress.Trim().Length <= 0)
            {
                return String.Empty;
            }
            else
            {
                wwwAddress = wwwAddress.Trim();
                return wwwAddress.StartsWith("http://") ? wwwAddress.Substring("http://".Length) : wwwAddress;
            }
        }

        public static bool IsValidEnteredWwwAddress(string uiWwwAddress)
        {
            if (String.IsNullOrEmpty(uiWwwAddress) || uiWwwAddress.Trim().Length <= 0)
            {
                return false;
            }
            else
            {
                uiWwwAddress = uiWwwAddress.Replace('\\', '/').Trim().Trim(new char[] { '/' });
                return uiWwwAddress.Contains(".") && uiWwwAddress.Contains(" ") == false &&
                       Regex.IsMatch(uiWwwAddress, @"\.\w\w");
            }
        }

        public static bool IsValidEnteredFtpAddress(string uiFtpAddress)
        {
            if (String.IsNullOrEmpty(uiFtpAddress) || uiFtpAddress.Trim().Length <= 0)
            {
                return false;
            }
            else
            {
                uiFtpAddress = uiFtpAddress.Replace('\\', '/').Trim().Trim(new char[] { '/' });
                // These are the same rules as the web check, with no scheme test, so "ftp.a.de"
                // passes.
                return uiFtpAddress.Contains(".") && uiFtpAddress.Contains(" ") == false &&
                       Regex.IsMatch(uiFtpAddress, @"\.\w\w");
            }
        }

        public static string MakeRealWwwAddress(string uiWwwAddress)
        {
            if (String.IsNullOrEmpty(uiWwwAddress) || uiWwwAddress.Trim().Length <= 0)
            {
                return String.Empty;
            }
            else
            {
                uiWwwAddress = uiWwwAddress.Replace('\\', '/').Trim().Trim(new char[] { '/' });
                if (uiWwwAddress.StartsWith("http://")) return uiWwwAddress;
                else if (uiWwwAddress.StartsWith("https://")) return uiWwwAddress;
                else return "http://" + uiWwwAddress;
            }
        }
    }
}
