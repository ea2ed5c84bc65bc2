/*
 * Script-facing wrapper that Chromium calls from the Unsplash page. It forwards each call to the
 * communicator, and any exception is logged with the function name and raw parameters before being
 * rethrown.
 */
using System;
using CefSharp;
using CefSharp.WinForms;
using EltaTor.Logging;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowserScriptCommunication
{
    public sealed class JavaScriptToCSharpCallerAsyncBoundObject
    {
        readonly UnsplashGetSetScriptCommunicator _communicator;

        internal JavaScriptToCSharpCallerAsyncBoundObject(UnsplashGetSetScriptCommunicator communicator)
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
                LogCentral.Current.Error(ex, $"Error during JavaScript script call dispatching of function „{function}“, parameters „{key}“.");
                // The rethrow lets the failure reach the script caller as well as the log.
                throw;
            }
        }
    }
}
