/*
 * While the mode is active, inserts the developer-mode script into preview HTML. Its placeholders
 * get the preview server's base URL, a new browser identifier and a hash of the page URL.
 */
using System;
using System.Globalization;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.DeveloperMode.External
{
    internal static class DeveloperModePreviewHelper
    {
        public static string InsertAdditionalHtml(string html, string urlAbsolute)
        {
            if (!string.IsNullOrEmpty(html) && DeveloperModeSwitchController.IsDeveloperModeActive)
            {
                return coreDoInsertDeveloperModeHtml(html, urlAbsolute);
            }
            else
            {
                return html;
            }
        }

        private static string coreDoInsertDeveloperModeHtml(string text, string urlAbsolute)
        {
			var script = 
				"<script>"
					+ DeveloperModeResources.DeveloperMode_ScriptToInject
				+ "</script></head>";
			script = script
				.Replace("[[WebServerBaseUrl]]", MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl.TrimEnd(new [] { '/' }))
				.Replace("[[BrowserUnique]]", Guid.NewGuid().ToString("N"))
				.Replace("[[UrlHash]]", NormalizeUrl(urlAbsolute));
			// string.Replace is ordinal and case-sensitive: only a lower-case "</head>" gets the
			// script, and every occurrence of it does.
			text = text.Replace("</head>", script);
            return text;
        }

        public static string NormalizeUrl(string url)
        {
            // Example: " /Foo/Bar/ " becomes "foo/bar" before hashing, so case, outer spaces and
            // outer slashes do not change the hash.
            url = url.Trim().Trim(new [] { '/' }).ToLowerInvariant();
            return Math.Abs(url.GetHashCode()).ToString(CultureInfo.InvariantCulture);
        }
    }
}
