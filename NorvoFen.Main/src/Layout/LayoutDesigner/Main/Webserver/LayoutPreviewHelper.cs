/*
 * Rewrites preview HTML by replacing "</head>" with extra head content. It adds jQuery and jQuery
 * UI script tags when the page lacks them, and a link or script tag for each CSS and JS file in
 * the layout-editing folder. It also adds a style that removes focus outlines. The file-based tags
 * are built on the first call and kept in static fields, so files added to the folder later are
 * not picked up.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Webserver
{
    static class LayoutPreviewHelper
    {
        private static string? _additionalJs;
        private static string? _additionalCss;

        public static string? InsertAdditionalHtml(string? text)
        {
            // Null or empty input is returned unchanged, and the cached tag lists are not built.
            if (string.IsNullOrEmpty(text))
                return text;

            var styleSheetText = getAdditionalCss();
            var javaScriptText = getAdditionalJs();
            var s = checkGetJQueryRef(text) + @"
                       " + checkGetJQueryUIRef(text) + @"

                       " + styleSheetText + @"
                       " + javaScriptText + @"

                       <style>
                           :focus{ outline:0 }
                       </style>
                       </head>";

            // Every "</head>" is replaced. If there is none, nothing is injected.
            text = text.Replace("</head>", s);

            return text;
        }

        private static string getAdditionalJs()
        {
            // Built on first use and reused on every later call.
            if (_additionalJs == null)
            {
                var webProject = MainHost.Instance.Project;
                var layout = webProject.GetLayout();
                var folderStorageManager = MainHost.Instance.FolderStorageManager;
                // The tuple maps the URL prefix "layout-editing" to its directory, so a file a.js
                // is referenced as "/layout-editing/a.js".
                var folders = new[]
                {
                    new Tuple<string, ZlpDirectoryInfo>("layout-editing", layout.GetLayoutEditingFolder(folderStorageManager.LayoutEditingFolder))
                };

                var sb = new StringBuilder();

                foreach (var (str, directory) in folders)
                {
                    var filesEnum = directory.GetFiles("*.js");

                    // jquery.js and jquery-ui.js are excluded because checkGetJQueryRef and
                    // checkGetJQueryUIRef add them separately. This keeps them from being included
                    // twice.
                    var files = filesEnum
                        .Select(filePath => filePath.Name)
                        .Where(fileName => !fileName.EqualsNoCase("jquery.js") && !fileName.EqualsNoCase("jquery-ui.js"))
                        .ToList();

                    // Sorting without regard to case fixes the load order. For example, "b.js" and
                    // "A.js" load as A.js, then b.js.
                    files.Sort((x, y) => x.CompareNoCase(y));

                    files.ForEach(fileName =>
                    {
                        sb.AppendLine(@"<script src=""" + $"/{str}/{fileName}" + @"""></script>");
                    });
                }

                _additionalJs = sb.ToString();
            }

            return _additionalJs;
        }

        private static string getAdditionalCss()
        {
            if (_additionalCss == null)
            {
                var webProject = MainHost.Instance.Project;
                var layout = webProject.GetLayout();
                var folderStorageManager = MainHost.Instance.FolderStorageManager;
                var folders = new[]
                {
                    new Tuple<string, ZlpDirectoryInfo>("layout-editing", layout.GetLayoutEditingFolder(folderStorageManager.LayoutEditingFolder))
                };

                var sb = new StringBuilder();

                foreach (var (str, directory) in folders)
                {
                    var filesEnum = directory.GetFiles("*.css");

                    // Style sheets named jquery.css and jquery-ui.css are left out of the links in
                    // the same way.
                    var files = filesEnum
                        .Select(filePath => filePath.Name)
                        .Where(fileName => !fileName.EqualsNoCase("jquery.css") && !fileName.EqualsNoCase("jquery-ui.css"))
                        .ToList();

                    files.Sort((x, y) => x.CompareNoCase(y));

                    files.ForEach(fileName =>
                    {
                        sb.AppendLine(@"<link rel=""stylesheet"" href=""" + $"/{str}/{fileName}" + @""" />");
                    });
                }

                _additionalCss = sb.ToString();
            }

            return _additionalCss;
        }

        private static string checkGetJQueryRef(string? text)
        {
            // Any "/jquery-" followed by a digit, such as "/jquery-3.6.0.min.js", counts as jQuery
            // already present. Otherwise the bundled copy is added.
            var js = Regex.IsMatch(text, @"/jquery-\d") 
                ? string.Empty 
                : @"<script src=""/layout-editing/jquery.js""></script>";
            
            return js;
        }

        private static string checkGetJQueryUIRef(string? text)
        {
            // Only the exact text "/jquery-ui.js" counts as present. A reference to
            // "/jquery-ui.min.js" does not match, so the bundled copy is still added.
            var js = text.Contains("/jquery-ui.js") 
                ? string.Empty 
                : @"<script src=""/layout-editing/jquery-ui.js""></script>";
            
            return js;
        }
    }

}
