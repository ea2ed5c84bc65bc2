/*
 * Holds one editor's browser control and a flag that is set once that browser reports it is
 * initialized.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowser
{
    using NorvoFen.Main.Html.CefSharp;

    internal sealed class HtmlEditorBrowserInstanceInformation
    {
        public NorvoFenCefSharpWebBrowserControl Browser { get; set; }
        
        public bool IsBrowserInitialized { get; set; }
    }
}
