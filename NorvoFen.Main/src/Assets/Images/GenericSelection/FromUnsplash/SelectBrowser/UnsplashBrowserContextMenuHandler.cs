/*
 * Replaces the embedded Chromium browser's context menu with two entries: reload without cache,
 * and the developer tools. OnBeforeContextMenu builds the menu, OnContextMenuCommand handles the
 * custom developer tools command and leaves reload to Chromium, and RunContextMenu lets the menu
 * be displayed the default way.
 */
using System.Windows.Forms;
using CefSharp;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowser
{
    /// <summary>
    /// The context menu of the Unsplash selection browser: reload and the developer tools only.
    /// </summary>
    internal sealed class UnsplashBrowserContextMenuHandler : IContextMenuHandler
    {
        /// <summary>
        /// Custom command IDs start at CEF's UserFirst, so this ID cannot clash with a built-in
        /// command.
        /// </summary>
        private const int ShowDevTools = (int) CefMenuCommand.UserFirst + 1;

        private Control Owner { get; }

        public UnsplashBrowserContextMenuHandler(Control owner)
        {
            Owner = owner;
        }

        void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // Removes all default entries before the two own entries are added.
            model.Clear();

            model.AddItem(CefMenuCommand.ReloadNoCache, "Aktualisieren");
            model.AddSeparator();
            model.AddItem((CefMenuCommand) ShowDevTools, "Entwicklertools");
        }

        bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            if ((int) commandId == ShowDevTools)
            {
                // Opens the developer tools under the key shared with the Unsplash browser helper;
                // returning true marks the command as handled.
                DevToolsUIController.ShowDeveloperTools(browserControl, UnsplashBrowserHelper.DevToolsKey);
                return true;
            }

            // Chromium handles the built-in commands (reload) itself.
            return false;
        }

        void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            // False keeps the default menu display.
            return false;
        }
    }
}
