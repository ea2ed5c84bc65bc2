// Stand-in for CefSharp: the browser's context menu on the editor page's surface (EditorPageSurface). As the
// browser does on a right click in an editable area, it builds the default model (the edit commands, labelled in
// the engine's locale, which the program sets to German), hands it to the browser's IContextMenuHandler
// (OnBeforeContextMenu, then RunContextMenu, which may show the menu itself and answer through the callback), shows
// the model when the handler does not, and runs a chosen command: OnContextMenuCommand first, the browser's own
// command when the handler leaves it. OnContextMenuDismissed follows when the menu closes.
namespace CefSharp.WinForms
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal sealed class ContextMenuStandIn : ContextMenuStrip
    {
        private readonly ChromiumWebBrowser _control;
        private readonly TextBox _surface;
        private ContextMenuParamsStandIn _parameters;

        public ContextMenuStandIn(ChromiumWebBrowser control, TextBox surface)
        {
            _control = control;
            _surface = surface;
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            base.OnOpening(e);
            Items.Clear();
            var browser = _control.GetBrowser();
            var handler = _control.MenuHandler;
            var position = _surface.PointToClient(MousePosition);
            _parameters = new ContextMenuParamsStandIn(_control.Address, _surface.SelectedText, position.X, position.Y);

            var model = new MenuModelStandIn();
            model.AddItem(CefMenuCommand.Undo, "&Rückgängig machen", _surface.CanUndo);
            // Redo is always disabled here, since the text box keeps no redo history; CEF enables
            // it whenever the editable area can redo.
            model.AddItem(CefMenuCommand.Redo, "&Wiederholen", false);
            model.AddSeparator();
            model.AddItem(CefMenuCommand.Cut, "&Ausschneiden", _surface.SelectionLength > 0);
            model.AddItem(CefMenuCommand.Copy, "&Kopieren", _surface.SelectionLength > 0);
            model.AddItem(CefMenuCommand.Paste, "&Einfügen", Clipboard.ContainsText());
            model.AddItem(CefMenuCommand.Delete, "&Löschen", _surface.SelectionLength > 0);
            model.AddSeparator();
            model.AddItem(CefMenuCommand.SelectAll, "&Alles auswählen", _surface.TextLength > 0);

            handler?.OnBeforeContextMenu(_control, browser, browser.MainFrame, _parameters, model);
            // When the model is empty or the handler's RunContextMenu returns true, the strip
            // never opens, so OnClosed, and with it OnContextMenuDismissed, does not follow in
            // this stub. CEF reports the dismissal whether the menu was empty or a command was
            // chosen.
            e.Cancel = model.Count == 0 ||
                       handler?.RunContextMenu(_control, browser, browser.MainFrame, _parameters, model, new CallbackStandIn(this)) == true;
            if (e.Cancel)
            {
                return;
            }

            foreach (var item in model.Items)
            {
                if (item.Label == null)
                {
                    Items.Add(new ToolStripSeparator());
                }
                else
                {
                    var command = item.Command;
                    Items.Add(new ToolStripMenuItem(item.Label, null, (s, a) => run(command)) { Enabled = item.Enabled });
                }
            }
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
            var browser = _control.GetBrowser();
            _control.MenuHandler?.OnContextMenuDismissed(_control, browser, browser.MainFrame);
        }

        private void run(CefMenuCommand command)
        {
            var browser = _control.GetBrowser();
            var frame = browser.MainFrame;
            if (_control.MenuHandler?.OnContextMenuCommand(_control, browser, frame, _parameters, command, CefEventFlags.None) == true)
            {
                return;
            }

            switch (command)
            {
                case CefMenuCommand.Undo: frame.Undo(); break;
                case CefMenuCommand.Redo: frame.Redo(); break;
                case CefMenuCommand.Cut: frame.Cut(); break;
                case CefMenuCommand.Copy: frame.Copy(); break;
                case CefMenuCommand.Paste: frame.Paste(); break;
                case CefMenuCommand.Delete: frame.Delete(); break;
                case CefMenuCommand.SelectAll: frame.SelectAll(); break;
                case CefMenuCommand.Reload: browser.Reload(); break;
                case CefMenuCommand.ReloadNoCache: browser.Reload(true); break;
                case CefMenuCommand.StopLoad: browser.StopLoad(); break;
                case CefMenuCommand.ViewSource: frame.ViewSource(); break;
            }
        }

        private sealed class CallbackStandIn : IRunContextMenuCallback
        {
            private readonly ContextMenuStandIn _menu;

            public CallbackStandIn(ContextMenuStandIn menu)
            {
                _menu = menu;
            }

            public void Continue(CefMenuCommand commandId, CefEventFlags eventFlags) => _menu.run(commandId);

            /// <summary>
            /// Cancel does nothing in this stub, so no dismissal is reported. CEF ends the menu and
            /// then calls OnContextMenuDismissed.
            /// </summary>
            public void Cancel()
            {
            }

            public void Dispose()
            {
            }
        }
    }

    internal sealed class MenuModelStandIn : IMenuModel
    {
        /// <summary>The entries in order; a separator has no label.</summary>
        internal readonly List<(CefMenuCommand Command, string Label, bool Enabled)> Items = new List<(CefMenuCommand, string, bool)>();

        public int Count => Items.Count;

        public bool Clear()
        {
            Items.Clear();
            return true;
        }

        public bool AddItem(CefMenuCommand commandId, string label) => AddItem(commandId, label, true);

        internal bool AddItem(CefMenuCommand commandId, string label, bool enabled)
        {
            Items.Add((commandId, label ?? string.Empty, enabled));
            return true;
        }

        public bool AddSeparator()
        {
            Items.Add((CefMenuCommand.NotFound, null, true));
            return true;
        }

        public bool Remove(CefMenuCommand commandId) => Items.RemoveAll(i => i.Label != null && i.Command == commandId) > 0;
    }

    internal sealed class ContextMenuParamsStandIn : IContextMenuParams
    {
        public ContextMenuParamsStandIn(string pageUrl, string selectionText, int x, int y)
        {
            PageUrl = pageUrl;
            SelectionText = selectionText;
            XCoord = x;
            YCoord = y;
        }

        public string PageUrl { get; }

        public string LinkUrl => string.Empty;

        public string SourceUrl => string.Empty;

        public string SelectionText { get; }

        public int XCoord { get; }

        public int YCoord { get; }
    }
}
