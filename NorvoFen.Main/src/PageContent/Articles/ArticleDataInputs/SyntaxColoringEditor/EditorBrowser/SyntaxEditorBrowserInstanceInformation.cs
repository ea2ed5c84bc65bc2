/*
 * Holds the editor's browser control and a flag that is set once the browser reports it is
 * initialized.
 */
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowser;

internal sealed class SyntaxEditorBrowserInstanceInformation
{
	public NorvoFenCefSharpWebBrowserControl Browser { get; set; }

	public bool IsBrowserInitialized { get; set; }
}
