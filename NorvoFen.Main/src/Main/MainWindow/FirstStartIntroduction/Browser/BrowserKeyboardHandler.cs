/*
 * Opens the introduction form's developer tools when F12 is pressed while the Chromium control has
 * focus; both callbacks return false, so every key still reaches the page.
 */
using CefSharp;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Main.MainWindow.FirstStartIntroduction.Browser
{
	public sealed class BrowserKeyboardHandler : IKeyboardHandler
	{
		private readonly FirstStartIntroductionForm _control;

		public BrowserKeyboardHandler(FirstStartIntroductionForm control)
		{
			_control = control;
		}

		/// <summary>
		/// Only the raw key-down of F12 counts, as a typed '{' carries the same code in its char event.
		/// </summary>
		bool IKeyboardHandler.OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
		{
			if (type == KeyType.RawKeyDown && windowsKeyCode == (int)System.Windows.Forms.Keys.F12)
				DevToolsUIController.ShowDeveloperTools(_control.BrowserInfo.Browser, BrowserHelper.DevToolsKey);

			return false;
		}

		/// <summary>
		/// Returning false here lets each key through before the browser handles it, without
		/// marking any as a shortcut.
		/// </summary>
		bool IKeyboardHandler.OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
		{
			return false;
		}
	}
}
