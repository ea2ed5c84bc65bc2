namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
	/// <summary>
	/// The keyboard handling of the preview browser when Chromium runs its message loop on the
	/// program's own (single) thread: the keys are handled as by <see cref="BrowserKeyboardHandler"/>.
	/// </summary>
	public sealed class BrowserKeyboardSingleThreadedHandler : BrowserKeyboardHandler
	{
		public BrowserKeyboardSingleThreadedHandler(PreviewInlineEditingCefUserControl owner)
			: base(owner)
		{
		}
	}
}
