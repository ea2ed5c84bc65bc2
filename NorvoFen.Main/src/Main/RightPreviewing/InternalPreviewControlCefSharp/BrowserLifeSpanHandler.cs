using CefSharp;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
	/// <summary>
	/// The pop-up handling of the preview browser (the browser stand-in opens no pop-ups, so it
	/// asks nothing of it).
	/// </summary>
	internal sealed class BrowserLifeSpanHandler : ILifeSpanHandler
	{
		public BrowserLifeSpanHandler(PreviewInlineEditingCefUserControl owner)
		{
			Owner = owner;
		}

		public PreviewInlineEditingCefUserControl Owner { get; }
	}
}
