/*
 * Is the object exposed to page script. It forwards each call to the communicator. Any exception
 * is logged with the function name and argument, then rethrown so the script caller still sees the
 * failure.
 */
using System;
using EltaTor.Logging;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowserScriptCommunication
{
    public sealed class JavaScriptToCSharpCallerAsyncBoundObject
    {
        private readonly LayoutEditorGetSetScriptCommunicator _communicator;

        internal JavaScriptToCSharpCallerAsyncBoundObject(LayoutEditorGetSetScriptCommunicator communicator)
        {
            _communicator = communicator;
        }

        public string? DispatchScriptCall(string? function, string? key)
        {
            try
            {
                return _communicator.DispatchScriptCall(function, key);
            }
            catch (Exception exc)
            {
                LogCentral.Current.Error(exc, $"Error during JavaScript script call dispatching of " +
                                              $"function „{function}“, parameters „{key}“.");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }
    }
}
