using CefSharp;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowser;

public sealed class SyntaxEditorBrowserKeyboardHandler : IKeyboardHandler
{
	private readonly BrowserBasedSyntaxColoringEditor _control;

	public SyntaxEditorBrowserKeyboardHandler(BrowserBasedSyntaxColoringEditor control)
	{
		_control = control;
	}

	bool IKeyboardHandler.OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
	{
		// 123 is the Windows virtual key code for F12; this path fires while the browser itself
		// has focus. Only the raw key-down counts, as a typed '{' carries 123 in its char event.
		switch (windowsKeyCode)
		{
			case 123 when type == KeyType.RawKeyDown: // F 12
				DevToolsUIController.ShowDeveloperTools(_control.BrowserInfo.Browser, SyntaxEditorBrowserHelper.DevToolsKey);
				break;
		}

		// False leaves every key, F12 included, to the browser as well.
		return false;
	}

	bool IKeyboardHandler.OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
	{
		return false;
	}
}
