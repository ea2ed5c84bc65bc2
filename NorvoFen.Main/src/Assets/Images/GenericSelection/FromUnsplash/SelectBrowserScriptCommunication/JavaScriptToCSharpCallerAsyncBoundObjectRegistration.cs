/*
 * Exposes the wrapper to page script as "norvoFenCallerAsync". Because it is registered with
 * isAsync set to true, each call returns a promise in the page rather than blocking.
 */
using CefSharp;
using CefSharp.WinForms;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowserScriptCommunication
{
    internal static class JavaScriptToCSharpCallerAsyncBoundObjectRegistration
    {
        public static void Register(ChromiumWebBrowser browser, UnsplashGetSetScriptCommunicator communicator)
        {
            browser.JavascriptObjectRepository.Register(
                "norvoFenCallerAsync",
                new JavaScriptToCSharpCallerAsyncBoundObject(communicator),
                true,
                BindingOptions.DefaultBinder);
        }
    }
}
