namespace NorvoFen.RuntimeGui.ExtendedCefWebBrowser
{
	using System;
	using CefSharp;
	using CefSharp.WinForms;

	/// <summary>
	/// The browser of the preview. Besides the browser's own events it raises
	/// <see cref="NeedUpdateUI"/> whenever what the surrounding buttons show may have changed:
	/// the browser got ready, a page started or ended loading, the address or the title changed.
	/// </summary>
	public class CefPreviewWebBrowserControl : ChromiumWebBrowser
	{
		public CefPreviewWebBrowserControl(string address, IRequestContext requestContext)
			: base(address, requestContext)
		{
			IsBrowserInitializedChanged += (s, e) => onNeedUpdateUI();
			LoadingStateChanged += (s, e) => onNeedUpdateUI();
			AddressChanged += (s, e) => onNeedUpdateUI();
			TitleChanged += (s, e) => onNeedUpdateUI();
		}

		/// <summary>Raised on the thread of the change; handlers move to the UI thread themselves.</summary>
		public event EventHandler NeedUpdateUI;

		private void onNeedUpdateUI()
		{
			NeedUpdateUI?.Invoke(this, EventArgs.Empty);
		}
	}
}
