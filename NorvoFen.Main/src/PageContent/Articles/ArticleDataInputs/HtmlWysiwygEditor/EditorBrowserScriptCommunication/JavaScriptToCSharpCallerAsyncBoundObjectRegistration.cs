namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowserScriptCommunication
{
    using CefSharp;
    using CefSharp.WinForms;

    internal static class JavaScriptToCSharpCallerAsyncBoundObjectRegistration
    {
        public static void Register(ChromiumWebBrowser browser, HtmlEditorGetSetScriptCommunicator communicator)
        {
            // Page script reaches the object as "norvoFenCallerAsync". Because it is registered as
            // async, its methods return promises in script.
            browser.JavascriptObjectRepository.Register("norvoFenCallerAsync", new JavaScriptToCSharpCallerAsyncBoundObject(communicator), isAsync: true, BindingOptions.DefaultBinder);
        }
    }
}
