/*
 * Exposes the communicator's DispatchScriptCall to page JavaScript through CefSharp's object
 * repository. Register wraps the communicator in a new bound object and registers it as
 * asynchronous, so script-side calls return a promise instead of blocking the page. The bound
 * object adds only logging: an exception from the communicator is logged with the function and
 * parameters and then rethrown. The exception therefore still reaches CefSharp, and the calling
 * script sees the call fail.
 */
using System;
using CefSharp;
using CefSharp.WinForms;

using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication;

using EltaTor.Logging;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication
{
    public sealed class JavaScriptToCSharpCallerAsyncBoundObject
    {
        internal JavaScriptToCSharpCallerAsyncBoundObject(PreviewGetSetScriptCommunicator communicator)
        {
            _communicator = communicator;
        }

        public string DispatchScriptCall(string function, string key)
        {
            try
            {
                return _communicator.DispatchScriptCall(function, key);
            }
            catch (Exception ex)
            {
                LogCentral.Current.Error(ex, "Error during JavaScript script call dispatching of function „" + function + "“, parameters „" + key + "“.");
                throw;
            }
        }

        private readonly PreviewGetSetScriptCommunicator _communicator;
    }

    internal static class JavaScriptToCSharpCallerAsyncBoundObjectRegistration
    {
        public static void Register(ChromiumWebBrowser browser, PreviewGetSetScriptCommunicator communicator)
        {
            // Page scripts reach this object under the name "norvoFenCallerAsync"; renaming it
            // breaks every script that uses it.
            browser.JavascriptObjectRepository.Register
            (
                "norvoFenCallerAsync", 
                new JavaScriptToCSharpCallerAsyncBoundObject(communicator),
                isAsync: true,
                BindingOptions.DefaultBinder
            );
        }
    }
}
