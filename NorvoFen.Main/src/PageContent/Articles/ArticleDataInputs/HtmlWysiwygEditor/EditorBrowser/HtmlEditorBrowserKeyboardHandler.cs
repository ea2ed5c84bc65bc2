namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowser
{
    using CefSharp;

    /// <summary>
    /// Tastaturbehandlung für die HTML‑Editor‑Browserinstanz.
    /// </summary>
    public sealed class HtmlEditorBrowserKeyboardHandler : IKeyboardHandler
    {
        private readonly BrowserBasedHtmlEditor _control;

        public HtmlEditorBrowserKeyboardHandler(BrowserBasedHtmlEditor control)
        {
            _control = control;
        }

        bool IKeyboardHandler.OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            // 0x7B is the Windows virtual-key code for F12. This catches the key while focus is
            // inside the browser, where the form does not receive it. Only the raw key-down counts,
            // as a typed '{' carries 0x7B in its char event.
            if (type == KeyType.RawKeyDown && windowsKeyCode == (int)System.Windows.Forms.Keys.F12)
            {
                NorvoFen.Main.Html.CefSharp.DevToolsUIController.ShowDeveloperTools(_control.BrowserInfo.Browser, "HtmlEditorSelect");
            }

            // Returning false lets the key continue on to the page unchanged.
            return false;
        }

        bool IKeyboardHandler.OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            return false;
        }
    }
}
