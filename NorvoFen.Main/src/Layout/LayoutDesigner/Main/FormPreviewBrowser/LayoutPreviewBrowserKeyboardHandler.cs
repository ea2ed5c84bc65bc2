/*
 * Opens the layout designer's developer tools when F12 is pressed inside the preview browser. It
 * always returns false, so CefSharp handles every key normally.
 */
using CefSharp;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser
{
    public sealed class LayoutPreviewBrowserKeyboardHandler : IKeyboardHandler
    {
        private readonly LayoutDesignerMainForm _form;

        public LayoutPreviewBrowserKeyboardHandler(LayoutDesignerMainForm form)
        {
            _form = form;
        }

        bool IKeyboardHandler.OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type,
            int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            // Fires only on the raw key-down of F12, so one press calls
            // ShowDeveloperTools once and typed characters are ignored.
            if (type == KeyType.RawKeyDown && windowsKeyCode == (int)System.Windows.Forms.Keys.F12)
            {
                DevToolsUIController.ShowDeveloperTools(_form.Information.GuiInfo.BrowserInfo.Browser,
                    PreviewBrowserHelper.DevToolsKey);
            }

            // Returning false leaves the key unhandled, so the browser still gets F12 and every
            // other key.
            return false;
        }

        bool IKeyboardHandler.OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type,
            int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey,
            ref bool isKeyboardShortcut)
        {
            // Returns false and leaves isKeyboardShortcut as it is, so no key is taken away from
            // the browser before it processes it.
            return false;
        }
    }
}
