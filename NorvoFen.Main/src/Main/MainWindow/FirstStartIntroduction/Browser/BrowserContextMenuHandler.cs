/*
 * Replaces Chromium's context menu with four entries when the custom flag is set and handles the
 * two entries that have custom command IDs; otherwise the default menu and commands are left as
 * they are.
 */
using System.Windows.Forms;
using CefSharp;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Main.RightPreviewing.Helper;

namespace NorvoFen.Main.Main.MainWindow.FirstStartIntroduction.Browser
{
	internal sealed class BrowserContextMenuHandler : IContextMenuHandler
	{
		private readonly bool _useCustomMenu;

		/// <summary>
		/// Both IDs sit above CefMenuCommand.UserFirst so they cannot clash with built-in commands.
		/// </summary>
		private const int CommandUrl = (int) CefMenuCommand.UserFirst + 1;
		private const int ShowDevTools = (int) CefMenuCommand.UserFirst + 2;

		private Control Owner { get; }

		public BrowserContextMenuHandler(Control owner, bool useCustomMenu)
		{
			Owner = owner;
			_useCustomMenu = useCustomMenu;
		}

		void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
		{
			if (_useCustomMenu)
			{
				model.Clear();

				// Reload without cache and view source are built-in commands, so CEF carries them
				// out itself.
				model.AddItem(CefMenuCommand.ReloadNoCache, "Aktualisieren");
				model.AddItem((CefMenuCommand) CommandUrl,  "URL");
				model.AddSeparator();
				model.AddItem(CefMenuCommand.ViewSource, "Quelltext");
				model.AddItem((CefMenuCommand) ShowDevTools, "Entwicklertools");
			}
		}

		bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
		{
			if (_useCustomMenu)
			{
				if ((int) commandId == CommandUrl)
				{
					var url = parameters.PageUrl;

					// The dialog is opened on the owner's thread without waiting, so this callback
					// returns at once while the dialog stays modal.
					FormHelper.SyncOrAsyncInvoke(Owner, AsyncMode.AsyncWithoutWaiting, () =>
					{
						using (var dialog = new HtmlPagePropertiesForm())
						{
							dialog.Initialize(url);
							dialog.ShowDialog(Owner);
						}
					});
				}
				
				if ((int) commandId == ShowDevTools)
				{
					DevToolsUIController.ShowDeveloperTools(browserControl, BrowserHelper.DevToolsKey);
				}

				// Returning false in every case leaves the command to CEF's default handling,
				// which is what runs the built-in entries.
				return false;
			}
			
			return false;
		}

		void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
		{
			return;
		}

		bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
		{
			return false;
		}
	}
}
