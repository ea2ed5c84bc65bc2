/*
 * Creates the preview's Chromium control, docks it to fill the parent, and attaches the
 * context-menu handler, the F12 keyboard handler and the JavaScript bridge object. Developer-tools
 * visibility is saved when the form closes and restored once the browser has initialized. Both
 * steps use the same persisted setting name, built from DevToolsKey. BindDevToolsF12 adds F12
 * handling at form level for keys the form itself receives.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowserScriptCommunication;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser
{
    static class PreviewBrowserHelper
    {
        [SuppressMessage("Blocker Vulnerability", "S6419")]
        public const string DevToolsKey = "LayoutEditor";

        public static PreviewBrowserInstanceInformation CreateAndBind(LayoutDesignerMainForm form, Control parent)
        {
            var info = new PreviewBrowserInstanceInformation
            {
                Browser = new NorvoFenCefSharpWebBrowserControl("about:blank")
                {
                    Dock = DockStyle.Fill
                }
            };

            parent.Controls.Add(info.Browser);

            // The flag and the restore run only once the browser reports that its initialization
            // state changed.
            info.Browser.IsBrowserInitializedChanged += delegate
            {
                info.IsBrowserInitialized = true;

                bool wasDevToolsVisible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible." + DevToolsKey));

                if (wasDevToolsVisible)
                {
                    // Posts asynchronously to the form's thread. It opens the tools on
                    // form.Information.GuiInfo.BrowserInfo.Browser, so that must be assigned
                    // before the posted call runs.
                    FormHelper.SyncOrAsyncInvoke(form, AsyncMode.Async, () =>
                    {
                        DevToolsUIController.ShowDeveloperTools(form.Information.GuiInfo.BrowserInfo.Browser, DevToolsKey);
                    });
                }
            };

            info.Browser.MenuHandler = new LayoutPreviewBrowserContextMenuHandler(parent);

            info.Browser.KeyboardHandler = new LayoutPreviewBrowserKeyboardHandler(form);

            var communicator = new LayoutEditorGetSetScriptCommunicator(form);
            // Makes the communicator callable from page script before any page content is loaded.
            JavaScriptToCSharpCallerAsyncBoundObjectRegistration.Register(info.Browser, communicator);

            // Bind closing: Save state of dev tools.

            form.Closing += (_, _) =>
            {
                var isVisible = DevToolsUIController.IsDeveloperToolsVisible(DevToolsKey);
                PersistanceHelper.SaveValue("devTools.visible." + DevToolsKey, isVisible);
            };

            return info;
        }

        public static void BindDevToolsF12(LayoutDesignerMainForm form)
        {
            // KeyPreview lets the form see key events before the focused child control does.
            form.KeyPreview = true;

            // Each of the two handlers below opens the developer tools when it sees F12.
            form.PreviewKeyDown += (_, e) =>
            {
                if (e.KeyCode == Keys.F12)
                {
                    DevToolsUIController.ShowDeveloperTools(form.Information.GuiInfo.BrowserInfo.Browser, DevToolsKey);
                }
            };

            form.KeyDown += (_, e) =>
            {
                if (e.KeyCode == Keys.F12)
                {
                    DevToolsUIController.ShowDeveloperTools(form.Information.GuiInfo.BrowserInfo.Browser, DevToolsKey);
                }
            };
        }
    }

}
