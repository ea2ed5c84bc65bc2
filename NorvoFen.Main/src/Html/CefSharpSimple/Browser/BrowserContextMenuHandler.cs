/*
 * Replaces Chromium's right-click menu when the custom flag is set. OnBeforeContextMenu clears the
 * default entries and adds reload, an address item, view source and developer tools. In
 * OnContextMenuCommand, the address item opens a page-properties dialog on the owner control's
 * thread, and the dev-tools item opens the shared dev-tools window. Without the flag, the model
 * and commands are left as Chromium supplies them.
 */
using System.Windows.Forms;
using CefSharp;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Main.RightPreviewing.Helper;

namespace NorvoFen.Main.Html.CefSharpSimple.Browser
{
	internal sealed class BrowserContextMenuHandler : IContextMenuHandler
	{
		#region Fields

		private readonly bool _useCustomMenu;

        /// <summary>
        /// Custom ids sit above CefMenuCommand.UserFirst, here at plus 1 and plus 2, so they cannot
        /// collide with Chromium's built-in command ids.
        /// </summary>
        private const int CommandUrl = (int) CefMenuCommand.UserFirst + 1;
        private	const int	ShowDevTools = (int)CefMenuCommand.UserFirst + 2;

        #endregion // Fields

        #region Properties

        private Control Owner { get; }

        #endregion // Properties

        #region Constructors

        public BrowserContextMenuHandler(Control owner, bool useCustomMenu)
		{
			Owner = owner;
            _useCustomMenu = useCustomMenu;
        }

		#endregion // Constructors

		#region Methods

		void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame,
            IContextMenuParams parameters, IMenuModel model)
        {
            if (_useCustomMenu)
            {
                model.Clear();
                model.AddItem(CefMenuCommand.Reload, "Aktualisieren");
                model.AddItem((CefMenuCommand) CommandUrl, "URL");
                model.AddSeparator();
                model.AddItem(CefMenuCommand.ViewSource, "Quelltext");
                model.AddItem((CefMenuCommand)ShowDevTools, "Entwicklertools");
			}
        }

        bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame,
            IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            if (_useCustomMenu) {
                if (commandId == (CefMenuCommand) CommandUrl) {
                    // The page address is copied into a local before the dialog is marshalled, so
                    // the lambda does not touch the menu parameters.
                    string url = parameters.PageUrl;
                    FormHelper.SyncOrAsyncInvoke(Owner, AsyncMode.WaitForCompletion, () => {
                        using (HtmlPagePropertiesForm frm = new HtmlPagePropertiesForm()) {
                            frm.Initialize(url);
                            frm.ShowDialog(Owner);
                        }
                    });
					return false;
                }
                if (commandId == (CefMenuCommand) ShowDevTools) {
                    browserControl.ShowDeveloperTools(BrowserHelper.DevToolsKey);
                    return false;
                }
				// Returning false marks the command as not handled, so reload and view source,
				// which use built-in ids, run through Chromium's default handling.
				return false;
            }
            else {
                return false;
            }
        }

        void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        /// <summary>
        /// Returning false lets Chromium show the menu itself, built from the model prepared in
        /// OnBeforeContextMenu.
        /// </summary>
        bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame,
            IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return false;
        }

        #endregion // Methods

    }
}
