/*
 * Rewrites pages and style sheets before the preview web server sends them. InsertAdditionalHtml
 * adds the inline-editing scripts, styles and meta tags to the head, and RemoveUnwantedHtml and
 * RemoveUnwantedCss strip constructs that interfere with live text editing. The script tags for
 * the bundled inline-editing files are built once from the application resources folder and reused
 * afterwards. The jQuery and jQuery UI tags are added only when the page does not already
 * reference them.
 */
using ZetaLongPaths;
using ZetaLongPaths.Native;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using System;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using EltaTor.Tools;
using NorvoFen.RuntimeBusinessLogic.AppHost;

namespace NorvoFen.Main.Main.Previewing.PreviewWebServer
{
  internal static class PreviewHelper
  {
    /// <summary>
    /// Cached script-tag block built on the first call to getAdditionalJs. It is never rebuilt, so
    /// .js files added to the folder later are not picked up until the process restarts.
    /// </summary>
    private static string _additionalJs;

    /// <summary>
    /// URL template with $(...) placeholders. The property returns it unexpanded.
    /// </summary>
    public static string DefaultLocalPreviewUrlUnexpanded
    {
      get { return "$(PreviewWebServerUrl)/$(PageRelativePreviewPathVirtual)"; }
    }

    public static string DefaultLocalOutputUrlUnexpanded
    {
      get { return "$(OutputWebServerUrl)/$(PageRelativeOutputPathVirtual)"; }
    }

    /// <summary>
    /// Null or empty text is returned untouched. Every "&lt;/head&gt;", in any case, is replaced by
    /// the extra block, which ends with its own "&lt;/head&gt;".
    /// </summary>
    public static string InsertAdditionalHtml(string text)
    {
      if (string.IsNullOrEmpty(text))
        return text;

      string additionalStuff = string.Format(@"<meta http-equiv=""Page-Enter"" content=""blendTrans(Duration=0.02)"" />
						<meta http-equiv=""Page-Exit"" content=""blendTrans(Duration=0.02)"" />
						{0}
						{1}

                        <link rel=""stylesheet"" type=""text/css"" href=""/_inline-editing/inline-editing.css""></link>
                        {2}

						<style type=""text/css"">
							:focus{{ outline:0 }}
						</style>
						</head>",
              checkGetJQueryRef(text),
              checkGetJQueryUIRef(text),
              getAdditionalJs());
      // Using a match evaluator means "$" characters in the inserted block are not treated as
      // substitution patterns.
      text = Regex.Replace(text, "</head>", m => additionalStuff, RegexOptions.IgnoreCase);

      // HTML5-Editor-Fix und -Kompatibilität im IE versichern.
      text = Regex.Replace(text, @"(<head\b[^>]*>)", "$1" + @"<meta http-equiv=""X-UA-Compatible"" content=""IE=edge"" />", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      text = ScriptRemover.RemoveScripts(text);

      return text;
    }

    private static string getAdditionalJs()
    {
      if (_additionalJs == null)
      {
        ZlpDirectoryInfo di = new ZlpDirectoryInfo(ZlpPathHelper.Combine(MainHost.Current.ApplicationResourcesFolder.FullName, @"_inline-editing\"));
        // jquery.js and jquery-ui.js are left out here because checkGetJQueryRef and
        // checkGetJQueryUIRef add them separately and only when needed.
        List<string> fileNames = (from filePath in di.GetFiles("*.js")
                                  select filePath.Name).Where(fileName =>
                                  !string.Equals(fileName, "jquery.js", StringComparison.InvariantCultureIgnoreCase) &&
                                  !string.Equals(fileName, "jquery-ui.js", StringComparison.InvariantCultureIgnoreCase)).ToList();
        // Sorting case-insensitively gives a fixed script load order, no matter what order the
        // directory listing returns.
        fileNames.Sort((x, y) => string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase));

        StringBuilder result = new StringBuilder();
        foreach (string fileName in fileNames)
        {
          result.AppendLine(string.Format(@"<script type=""text/javascript"" src=""/_inline-editing/{0}""></script>", fileName));
        }

        _additionalJs = result.ToString();
      }

      return _additionalJs;
    }

    private static string checkGetJQueryRef(string text)
    {
      // Any "/jquery-" followed by a digit counts as an existing reference. For example,
      // "/js/jquery-3.6.0.min.js" suppresses the bundled copy, while a page that only links
      // "/js/jquery.js" still gets it.
      if (!Regex.IsMatch(text, @"/jquery-\d"))
        return @"<script type=""text/javascript"" src=""/_inline-editing/jquery.js""></script>";

      return string.Empty;
    }

    private static string checkGetJQueryUIRef(string text)
    {
      // Only the exact substring "/jquery-ui.js" counts, so a versioned or minified jQuery UI file
      // name still causes the bundled copy to be added.
      if (!text.Contains("/jquery-ui.js"))
        return @"<script type=""text/javascript"" src=""/_inline-editing/jquery-ui.js""></script>";

      return string.Empty;
    }

    public static string RemoveUnwantedHtml(string text)
    {
      if (string.IsNullOrEmpty(text))
        return text;

      // Rausnehmen, weil es die Echtzeit-Bearbeitung von Text stört.
      text = text.Replace("url(none)", "none");

      int pos = text.IndexOf("<iframe", StringComparison.InvariantCultureIgnoreCase);
      if (pos >= 0)
      {
        // IFrame ohne Namen erhalten einen Namen; immer "__fra".
        text = Regex.Replace(text, @"<iframe(?![^>]*\bname\b)", "<iframe name=__fra", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      }

      // Sicherheit
      text = doRemoveBeforeDocType(text);

      return text;
    }

    public static string RemoveUnwantedCss(string text)
    {
      if (string.IsNullOrEmpty(text))
        return text;

      // Rausnehmen, weil es die Echtzeit-Bearbeitung von Text stört.
      text = text.Replace("url(none)", "none");

      return text;
    }

    private static string doRemoveBeforeDocType(string text)
    {
      int pos = text.IndexOf("<!DOCTYPE", StringComparison.InvariantCultureIgnoreCase);
      // A position of 0 means the doctype already starts the text, and -1 means there is none; in
      // both cases the text is kept. For example, "\r\n<!DOCTYPE html>" has its first two
      // characters cut off.
      if (pos <= 0)
        return text;

      return text.Substring(pos);
    }

    public static string RemoveInlineEditingElements(string html)
    {
      return html;
    }
  }
}
