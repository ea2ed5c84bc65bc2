/*
 * Declares two callbacks that a host implements to receive notifications from an HTML edit
 * control.
 */
namespace NorvoFen.Main.UI.Html.Common
{
	public interface IHtmlEditControlNotifySink
	{
		void OnUpdateUI();

		void OnPersistTemporaryFile(
			NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl sender,
			HtmlEditControlNotifySinkPersistTemporaryFileArgs args);
	}
}
