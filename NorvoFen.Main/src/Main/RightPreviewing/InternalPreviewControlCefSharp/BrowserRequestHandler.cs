using System;
using CefSharp;
using NorvoFen.RuntimeGui.ExtendedCefWebBrowser;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
	/// <summary>
	/// Watches the preview browser's navigation: an "app:" link of the page is a command for the
	/// program (<see cref="PreviewInlineEditingCefUserControl.webBrowser_AppCommand"/>), not a page
	/// to go to.
	/// </summary>
	internal sealed class BrowserRequestHandler : IRequestHandler
	{
		public BrowserRequestHandler(PreviewInlineEditingCefUserControl owner)
		{
			Owner = owner;
		}

		public PreviewInlineEditingCefUserControl Owner { get; }

		public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
		{
			var url = request?.Url;
			if (url == null || !url.StartsWith("app:", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			Owner.BeginInvoke(new Action(() => Owner.webBrowser_AppCommand(new AppCommandEventArgs(new Uri(url)))));
			return true;
		}
	}
}
