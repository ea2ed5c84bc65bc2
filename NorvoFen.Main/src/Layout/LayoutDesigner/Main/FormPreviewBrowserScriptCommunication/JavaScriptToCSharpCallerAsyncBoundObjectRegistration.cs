using CefSharp.WinForms;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowserScriptCommunication
{
    /// <summary>
    /// Registers the bridge under "norvoFenCallerAsync"; isAsync makes methods return promises in
    /// JavaScript.
    /// </summary>
    static class JavaScriptToCSharpCallerAsyncBoundObjectRegistration
    {
        public static void Register(ChromiumWebBrowser browser, LayoutEditorGetSetScriptCommunicator communicator)
        {
            browser.JavascriptObjectRepository.Register("norvoFenCallerAsync",
                new JavaScriptToCSharpCallerAsyncBoundObject(communicator),
                isAsync: true,
                options: CefSharp.BindingOptions.DefaultBinder);
        }
    }
}
