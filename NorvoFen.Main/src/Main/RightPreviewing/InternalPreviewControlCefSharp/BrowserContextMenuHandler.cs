/*
 * Replaces the preview browser's right-click menu with three fixed entries: reload, a custom URL
 * entry and view source. When the URL entry is chosen, the page URL is passed to the owner's
 * actions controller on the owner control's thread. While the main form's UI change preventer
 * disallows changes, the menu CEF built is left untouched.
 */
using CefSharp;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;

#region BrowserContextMenuHandler

internal sealed class BrowserContextMenuHandler: IContextMenuHandler
{
	#region Fields

	/// <summary>
	/// Custom menu command ID: OnBeforeContextMenu adds the URL entry under it and
	/// OnContextMenuCommand recognises it, so both must use this same value.
	/// </summary>
	private const int CommandUrl = 26501;

	#endregion

	#region Properties

	public PreviewInlineEditingCefUserControl Owner { get; }

	#endregion

	#region Ctor

	public BrowserContextMenuHandler(PreviewInlineEditingCefUserControl owner)
	{
		Owner = owner;
	}

	#endregion

	#region Implementation of IContextMenuHandler

	void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
	{
		if (!((MainForm)MainHost.Instance.ApplicationContext.MainForm).UIContextChangePreventer.ChangeAllowed)
		{
			return;
		}

		// Clearing first drops all of CEF's default entries, so only the three below are shown.
		model.Clear();
		model.AddItem(CefMenuCommand.Reload, "Aktualisieren");
		model.AddItem((CefMenuCommand)BrowserContextMenuHandler.CommandUrl, "URL");
		model.AddSeparator();
		model.AddItem(CefMenuCommand.ViewSource, "Quelltext");
	}

	bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
	{
		// Only the custom URL entry is handled here; Reload and ViewSource are CEF's own commands.
		if ((int)commandId == BrowserContextMenuHandler.CommandUrl)
		{
			var url = parameters.PageUrl;

			// AsyncMode.Sync makes this callback wait until the page-properties command has run on
			// the owner control's thread.
			FormHelper.SyncOrAsyncInvoke(Owner, AsyncMode.Sync,
										 () => { Owner.ActionsController.ExecuteCommandHtmlPageProperties(url); });
		}

		// Returning false leaves CEF's default handling in place, which is what carries out the
		// built-in Reload and ViewSource entries.
		return false;
	}

	void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
	{
	}

	bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
	{
		// False lets CEF show the menu itself.
		return false;
	}

	#endregion
}

#endregion
