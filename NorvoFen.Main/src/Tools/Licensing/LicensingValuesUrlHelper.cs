/*
 * Builds a URL query string from the licensing values that do not identify the user or machine,
 * and appends it to a URL. GetAsParameters joins key=value pairs with '&'. AddToUrl trims trailing
 * whitespace, '?' and '&' and then attaches the query with '?' or '&'.
 */
using System.Collections.Generic;
using System.Text;
using EltaTor.Common;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Tools.Licensing
{
    internal static class LicensingValuesUrlHelper
    {
        public static string GetAsParameters(WebProject wp)
        {
            // Passing true leaves out the licence key hash, hardware ID and installation ID.
            Dictionary<string, string> dct = LicensingValuesHelper.GetAdditionalValues(true, wp);

            string result = string.Empty;
            foreach (string key in dct.Keys)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += "&";
                }
                // Only values are URL-encoded, in RFC style using Encoding.Default; keys go in as
                // they are, in the dictionary's enumeration order.
                result += key + "=" + PathHelper.UrlEncode(ConvertHelper.ToString(dct[key]),
                    PathHelper.UrlEncoding.RFC, Encoding.Default);
            }
            return result;
        }

        public static string AddToUrl(string url, WebProject wp)
        {
            string qs = GetAsParameters(wp);

            // An empty or null URL yields the bare query string with no '?'.
            if (string.IsNullOrEmpty(url)) return qs;
            url = url.TrimEnd('\r', '\n', '\t', ' ', '?', '&');

            if (url.Contains("?")) return url + "&" + qs;

            return url + "?" + qs;
        }
    }
}
