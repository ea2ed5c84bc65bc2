/*
 * Registers the communicator with page script as the asynchronous bound object
 * norvoFenCallerAsync, whose DispatchScriptCall logs and rethrows any exception.
 */
using CefSharp;
using CefSharp.WinForms;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;

internal static class JavaScriptToCSharpCallerAsyncBoundObjectRegistration
{
	public static void Register(ChromiumWebBrowser browser, SyntaxEditorGetSetScriptCommunicator communicator)
	{
		var boundObject = new JavaScriptToCSharpCallerAsyncBoundObject(communicator);
		browser.JavascriptObjectRepository.Register(
			"norvoFenCallerAsync", boundObject, true, BindingOptions.DefaultBinder);
	}
}
