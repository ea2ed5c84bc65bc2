/*
 * Opens the shared developer tools when Chromium reports F12, so the key also works while the page
 * has focus. Both methods return false, so every key still reaches the page.
 */
using CefSharp;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Html.CefSharpSimple.Browser
{
	public	sealed class BrowserKeyboardHandler : IKeyboardHandler
	{
		#region Fields

		private readonly SimpleCefBrowser _control;

		#endregion // Fields

		#region Constructors

		public BrowserKeyboardHandler(SimpleCefBrowser control)
		{
			_control = control;
		}

		#endregion // Constructors

		#region Methods

		bool	IKeyboardHandler.OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode,
							CefEventFlags modifiers, bool isSystemKey)
		{
			// Only the raw key-down counts, as a typed '{' carries 123 in its char event.
			if (type == KeyType.RawKeyDown && windowsKeyCode == (int)System.Windows.Forms.Keys.F12)
				_control.BrowserInfo.Browser.ShowDeveloperTools(BrowserHelper.DevToolsKey);

			return false;
		}

		bool	IKeyboardHandler.OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type,
											int windowsKeyCode, int nativeKeyCode,
											CefEventFlags modifiers, bool isSystemKey,
											ref bool isKeyboardShortcut)
		{
			return false;
		}

        #endregion // Methods

    }
}
