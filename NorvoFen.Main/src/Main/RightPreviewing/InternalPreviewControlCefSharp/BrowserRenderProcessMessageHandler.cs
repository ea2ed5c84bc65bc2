using CefSharp;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
	/// <summary>
	/// The messages of the preview browser's render process (the browser stand-in runs no render
	/// process, so it asks nothing of it).
	/// </summary>
	internal sealed class BrowserRenderProcessMessageHandler : IRenderProcessMessageHandler
	{
		public BrowserRenderProcessMessageHandler(PreviewInlineEditingCefUserControl owner)
		{
			Owner = owner;
		}

		public PreviewInlineEditingCefUserControl Owner { get; }
	}
}
