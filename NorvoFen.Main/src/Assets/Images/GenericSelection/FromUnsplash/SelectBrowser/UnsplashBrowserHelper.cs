/*
 * Builds the embedded Chromium browser for the Unsplash picker and wires it into the control.
 * CreateAndBind docks it, installs the context menu and keyboard handlers, and registers the
 * script bridge. It also saves whether developer tools are open when the form closes and reopens
 * them once the browser is initialized. BindDevToolsF12 opens developer tools when F12 reaches the
 * hosting form.
 */
using System.Windows.Forms;
using CefSharp.WinForms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowserScriptCommunication;
using NorvoFen.Main.Html.CefSharp;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowser
{
    internal sealed class UnsplashBrowserInstanceInformation
    {
        public NorvoFenCefSharpWebBrowserControl Browser { get; set; }
        /// <summary>
        /// Set to true only once, from the browser's IsBrowserInitializedChanged event.
        /// </summary>
        public bool IsBrowserInitialized { get; set; }
    }

    internal static class UnsplashBrowserHelper
    {
        // ReSharper disable once Reviewed.key
        public const string DevToolsKey = "UnsplashSelect";

        /// <summary>
        /// The caller must store the returned object where control.BrowserInfo can reach it. The
        /// deferred developer-tools call and both F12 paths read the browser through that property.
        /// </summary>
        public static UnsplashBrowserInstanceInformation CreateAndBind(ImageSelectionFromUnsplashControl control, GenericImageSelectionForm form, Control parent)
        {
            UnsplashBrowserInstanceInformation result = new UnsplashBrowserInstanceInformation();

            result.Browser = new NorvoFenCefSharpWebBrowserControl(UnsplashImageSelectHelper.UnsplashSelectUrl, null) { Dock = DockStyle.Fill };

            parent.Controls.Add(result.Browser);

            result.Browser.IsBrowserInitializedChanged += delegate
            {
                result.IsBrowserInitialized = true;

                bool toolsVisible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible.UnsplashSelect"));
                // The invoke is async, so the tools open after this event handler returns instead
                // of inside the browser's initialization callback.
                if (toolsVisible)
                {
                    control.SyncOrAsyncInvoke(AsyncMode.Async, () =>
                    {
                        DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
                    });
                }
            };

            result.Browser.MenuHandler = new UnsplashBrowserContextMenuHandler(parent);
            result.Browser.KeyboardHandler = new UnsplashBrowserKeyboardHandler(control);

            UnsplashGetSetScriptCommunicator communicator = new UnsplashGetSetScriptCommunicator(control);
            // The communicator receives the control so that page calls can reach
            // NotifySelectAndDownloadImage.
            JavaScriptToCSharpCallerAsyncBoundObjectRegistration.Register(result.Browser, communicator);

            // Saves the developer tools' visibility on every form close; the initialization
            // handler above reads the same key back.
            form.Closing += (_, _) =>
            {
                bool isVisible = DevToolsUIController.IsDeveloperToolsVisible(DevToolsKey);
                PersistanceHelper.SaveValue("devTools.visible.UnsplashSelect", isVisible);
            };

            return result;
        }

        /// <summary>
        /// Handles F12 at form level through both PreviewKeyDown and KeyDown. Keys that go to the
        /// browser itself are handled by UnsplashBrowserKeyboardHandler.
        /// </summary>
        public static void BindDevToolsF12(ImageSelectionFromUnsplashControl control, GenericImageSelectionForm form)
        {
            form.KeyPreview = true;
            form.PreviewKeyDown += (_, e) =>
            {
                if (e.KeyCode == Keys.F12)
                {
                    DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
                }
            };
            form.KeyDown += (_, e) =>
            {
                if (e.KeyCode == Keys.F12)
                {
                    DevToolsUIController.ShowDeveloperTools(control.BrowserInfo.Browser, DevToolsKey);
                }
            };
        }
    }
}
