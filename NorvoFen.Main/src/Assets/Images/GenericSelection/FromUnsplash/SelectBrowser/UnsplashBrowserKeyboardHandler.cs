/*
 * Lets F12 pressed inside the embedded browser open its developer tools. Both callbacks return
 * false, so Chromium still handles every key itself and no key is marked as a shortcut.
 */
using CefSharp;
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowser
{
    public sealed class UnsplashBrowserKeyboardHandler : IKeyboardHandler
    {
        readonly ImageSelectionFromUnsplashControl _control;

        public UnsplashBrowserKeyboardHandler(ImageSelectionFromUnsplashControl control)
        {
            _control = control;
        }

        bool IKeyboardHandler.OnKeyEvent(
            IWebBrowser browserControl,
            IBrowser browser,
            KeyType type,
            int windowsKeyCode,
            int nativeKeyCode,
            CefEventFlags modifiers,
            bool isSystemKey)
        {
            // Reacts only to the raw key-down event, so one F12 press opens the tools once. Other
            // key events for the same press are ignored.
            if (type == KeyType.RawKeyDown && windowsKeyCode == (int)System.Windows.Forms.Keys.F12)
            {
                DevToolsUIController.ShowDeveloperTools(_control.BrowserInfo.Browser, UnsplashBrowserHelper.DevToolsKey);
            }

            return false;
        }

        bool IKeyboardHandler.OnPreKeyEvent(
            IWebBrowser browserControl,
            IBrowser browser,
            KeyType type,
            int windowsKeyCode,
            int nativeKeyCode,
            CefEventFlags modifiers,
            bool isSystemKey,
            ref bool isKeyboardShortcut)
        {
            return false;
        }
    }
}
