/*
 * Pairs the introduction form's browser control with a flag set once its initialization event
 * fires.
 */
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Main.MainWindow.FirstStartIntroduction.Browser
{
	internal sealed class BrowserInstanceInformation
	{
		public NorvoFenCefSharpWebBrowserControl Browser { get; set; }

		public bool IsBrowserInitialized { get; set; }
	}
}
