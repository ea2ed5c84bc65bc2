using System.Windows.Forms;
using CefSharp;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser
{
    /// <summary>
    /// The context menu of the layout designer's preview: reload and the developer tools, as in
    /// the program's other browsers.
    /// </summary>
    internal sealed class LayoutPreviewBrowserContextMenuHandler : IContextMenuHandler
    {
        /// <summary>Above UserFirst, so that it cannot clash with a built-in Chromium command.</summary>
        private const int ShowDevTools = (int) CefMenuCommand.UserFirst + 1;

        private Control Owner { get; }

        public LayoutPreviewBrowserContextMenuHandler(Control owner)
        {
            Owner = owner;
        }

        void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            model.Clear();
            model.AddItem(CefMenuCommand.ReloadNoCache, "Aktualisieren");
            model.AddSeparator();
            model.AddItem((CefMenuCommand) ShowDevTools, "Entwicklertools");
        }

        bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            if ((int) commandId == ShowDevTools)
            {
                DevToolsUIController.ShowDeveloperTools(browserControl, PreviewBrowserHelper.DevToolsKey);
                return true;
            }

            // Reload is left to Chromium.
            return false;
        }

        void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            // The default menu display.
            return false;
        }
    }
}
