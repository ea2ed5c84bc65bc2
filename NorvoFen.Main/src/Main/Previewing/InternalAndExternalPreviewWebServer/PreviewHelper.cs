/*
 * Rewrites preview HTML and CSS text before it is sent to the browser, and swaps the project's
 * public web address for a local server address in some PHP pages. InsertAdditionalHtml adds the
 * inline-editing scripts, styles and meta tags to the document head. RemoveUnwantedHtml and
 * RemoveUnwantedCss clean markup that previews poorly. Every public method returns null or empty
 * input unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    internal static class PreviewHelper
    {
        /// <summary>
        /// Script tags for the inline-editing folder's .js files. Built on the first call to
        /// getAdditionalJs and reused by every later call, so files added to that folder afterwards
        /// are not included.
        /// </summary>
        private static string _additionalJs;

        public static string DefaultLocalPreviewUrlUnexpanded => "$(PreviewWebServerUrl)/$(PageRelativePreviewPathVirtual)";

        public static string DefaultLocalOutputUrlUnexpanded => "$(OutputWebServerUrl)/$(PageRelativeOutputPathVirtual)";

        /// <summary>
        /// Every closing head tag is replaced by the block below, which ends with its own closing
        /// head tag. So the extra markup lands just before the head closes, and the head stays
        /// closed.
        /// </summary>
        public static string InsertAdditionalHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            string additionalHtml = @"<meta http-equiv=""Page-Enter"" content=""blendTrans(Duration=0.02)"" />
                        <meta http-equiv=""Page-Exit"" content=""blendTrans(Duration=0.02)"" />
                        " + checkGetJQueryRef(text) + @"
                        " + checkGetJQueryUIRef(text) + @"

                        <link rel=""stylesheet"" type=""text/css"" href=""/inline-editing/inline-editing.css"" />
                        " + getAdditionalJs() + @"

                        <style type=""text/css"">
                            :focus{ outline:0 }
                        </style>
                        </head>";

            // A match evaluator is used instead of a replacement string, so any '$' in the block
            // is inserted literally rather than read as a group reference.
            text = Regex.Replace(text, "</head>", m => additionalHtml, RegexOptions.IgnoreCase);
            // The \b keeps tags such as <header> from matching. The compatibility meta tag goes
            // directly after each opening head tag, with that tag's attributes kept through $1.
            text = Regex.Replace(text, "(<head\\b[^>]*>)", "$1<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\" />", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            return text;
        }

        private static string getAdditionalJs()
        {
            if (_additionalJs == null)
            {
                var webProject = MainHost.Instance.WebProject;
                var jsFolder = webProject.GetLayout(false).GetInlineEditingFolder(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.InlineEditingFolder);
                // jquery.js and jquery-ui.js are left out here because checkGetJQueryRef and
                // checkGetJQueryUIRef add them only when the page lacks them.
                var jsFileNameList = jsFolder.GetFiles("*.js").Select(filePath => filePath.Name).Where(fileName => !fileName.EqualsNoCase("jquery.js") && !fileName.EqualsNoCase("jquery-ui.js")).ToList();
                // The case-insensitive sort fixes the load order, so "a.js" loads before "B.js".
                jsFileNameList.Sort((x, y) => x.CompareNoCase(y));
                var sb = new StringBuilder();
                jsFileNameList.ForEach(fileName => sb.AppendLine("<script type=\"text/javascript\" src=\"/inline-editing/" + fileName + "\"></script>"));
                _additionalJs = sb.ToString();
            }

            return _additionalJs;
        }

        private static string checkGetJQueryRef(string text)
        {
            // Any path containing "/jquery-" followed by a digit, as in "/jquery-3.6.0.min.js",
            // counts as the page already loading jQuery. In that case no second copy is added.
            return Regex.IsMatch(text, @"/jquery-\d") ? string.Empty : "<script type=\"text/javascript\" src=\"/inline-editing/jquery.js\"></script>";
        }

        private static string checkGetJQueryUIRef(string text)
        {
            // Only the exact, case-sensitive text "/jquery-ui.js" counts as an existing jQuery UI
            // reference.
            return text.Contains("/jquery-ui.js") ? string.Empty : "<script type=\"text/javascript\" src=\"/inline-editing/jquery-ui.js\"></script>";
        }

        public static string RemoveUnwantedHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = text.Replace("url(none)", "none");

            // for IE 6.0 it is necessary to include a name attribute in any iframe; otherwise the text after an iframe element will not be displayed
            // if for example the user uses the <IFRAME>-button for the html-article and does not include a name attribute
            // and this iframe-element will appear somewhere in the middle of a page then without this processing here any text after the iframe element
            // position will not be displayed
            int iframeIndex = text.IndexOf("<iframe", StringComparison.InvariantCultureIgnoreCase);
            if (iframeIndex >= 0)
            {
                // The lookahead scans the rest of the tag up to '>' and inserts a name only when
                // no 'name' word is there. Without it, "<iframe src=x>" would become "<iframe
                // name=__fra src=x>".
                text = Regex.Replace(text, "<iframe(?![^>]*\\bname\\b)", "<iframe name=__fra", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            }

            // Runs last, so the markup inserted above survives unless it comes before the doctype.
            text = doRemoveBeforeDocType(text);

            return text;
        }

        public static string RemoveUnwantedCss(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = text.Replace("url(none)", "none");

            return text;
        }

        private static string doRemoveBeforeDocType(string text)
        {
            int docTypeIndex = text.IndexOfNoCase("<!DOCTYPE");
            // Returns the text unchanged when there is no doctype (-1) or it already begins the
            // text (0). Otherwise everything in front of it is cut off.
            if (docTypeIndex <= 0)
            {
                return text;
            }

            return text.Substring(docTypeIndex);
        }

        public static string RemoveInlineEditingElements(string html)
        {
            return NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.PreviewManager.RemoveInlineEditingPlaceholders(html, false);
        }

        /// <summary>
        /// Swaps the project's public address for replacementUrl only when three things hold: the
        /// requested URL contains ".php", the page contains the marker constant, and the page
        /// contains the configured address. In every other case the HTML is returned unchanged.
        /// </summary>
        public static string ReplaceAbsoluteServerUrls(string html, string replacementUrl, NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject, string urlAbsolute)
        {
            const string shopIdentifier = "zp-shop-4234897239847";
            if (!string.IsNullOrEmpty(html))
            {
                bool isLocalDomain = urlAbsolute.Contains(".php") && html.Contains(shopIdentifier) && html.Contains(webProject.SettingsGeneral.WwwAddressWithProtocol);
                if (isLocalDomain)
                {
                    string wwwUrlPartOnly = webProject.SettingsGeneral.WwwAddressWithProtocol.TrimEnd('/');
                    if (string.IsNullOrEmpty(wwwUrlPartOnly))
                    {
                        return html;
                    }

                    string replacementUrlPartOnly = replacementUrl.TrimEnd('/');

                    // Trailing slashes are trimmed from both addresses, so paths that follow them
                    // keep their single slash. For example, "<www>/shop/x.php" becomes
                    // "<replacement>/shop/x.php".
                    return html.Replace(wwwUrlPartOnly, replacementUrlPartOnly);
                }
            }

            return html;
        }
    }
}
