/*
 * Handles the context menu of the editor browser. With useCustomMenu, Chromium's menu is replaced
 * by four entries and a separator, and the two custom command IDs are handled here. Without it,
 * the menu is left unchanged and no command is handled.
 */
using System.Windows.Forms;
using CefSharp;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Main.RightPreviewing.Helper;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowser;

internal sealed class SyntaxEditorBrowserContextMenuHandler : IContextMenuHandler
{
	private readonly bool _useCustomMenu;
	/// <summary>
	/// These values are cast to CefMenuCommand both when the items are added and when a chosen
	/// command is compared, so both sides must use the same constants.
	/// </summary>
	private const int CommandUrl = 26501;
	private const int ShowDevTools = 26502;

	private Control Owner { get; }

	public SyntaxEditorBrowserContextMenuHandler(Control owner, bool useCustomMenu)
	{
		Owner = owner;
		_useCustomMenu = useCustomMenu;
	}

	void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
	{
		if (_useCustomMenu)
		{
			model.Clear();
			model.AddItem(CefMenuCommand.ReloadNoCache, "Aktualisieren");
			model.AddItem((CefMenuCommand)CommandUrl, "URL");
			model.AddSeparator();
			model.AddItem(CefMenuCommand.ViewSource, "Quelltext");
			model.AddItem((CefMenuCommand)ShowDevTools, "Entwicklertools");
		}
	}

	bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
	{
		if (_useCustomMenu)
		{
			if (commandId == (CefMenuCommand)CommandUrl)
			{
				string url = parameters.PageUrl;
				// The page URL is taken on the browser callback, and the dialog is then shown
				// through the owner control's invoke helper.
				Owner.SyncOrAsyncInvoke(AsyncMode.Auto, () => injectedHtmlRouter(url));
			}
			else if (commandId == (CefMenuCommand)ShowDevTools)
			{
				DevToolsUIController.ShowDeveloperTools(browserControl, SyntaxEditorBrowserHelper.DevToolsKey);
			}

			// Built-in entries such as ReloadNoCache and ViewSource are not handled here and are
			// left to Chromium's default handling.
			return false;
		}

		return false;
	}

	void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
	{
	}

	bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
	{
		// Returning false leaves the menu display itself to Chromium.
		return false;
	}

	private void injectedHtmlRouter(string url)
	{
		// The dialog is modal, owned by Owner, and disposed when it closes.
		using var form = new HtmlPagePropertiesForm();
		form.Initialize(url);
		form.ShowDialog(Owner);
	}
}
