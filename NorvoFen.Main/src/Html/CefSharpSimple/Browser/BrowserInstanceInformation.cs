/*
 * Pairs a browser control with a flag that its initialized callbacks set, which Navigate checks
 * before loading.
 */
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Html.CefSharpSimple.Browser
{
	internal	sealed	class BrowserInstanceInformation
	{
		#region Properties

		public	NorvoFenCefSharpWebBrowserControl	Browser { get; set; }

        public	bool	IsBrowserInitialized { get; set; }

		#endregion // Properties

	}
}
