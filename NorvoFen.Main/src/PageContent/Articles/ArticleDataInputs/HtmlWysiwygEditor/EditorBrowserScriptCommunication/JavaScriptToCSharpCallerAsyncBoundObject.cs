/*
 * Exposes an object to page script that forwards each DispatchScriptCall to the communicator. Any
 * exception is logged with the function name and its parameters and then rethrown unchanged, so
 * the calling script receives the failure.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowserScriptCommunication
{
    using AsyncBridge;
    using CefSharp.WinForms;
    using Newtonsoft.Json.Linq;
    using System;
    using EltaTor.Logging;
    using EltaTor.WinForms.Common;

    public sealed class JavaScriptToCSharpCallerAsyncBoundObject
    {
        private readonly HtmlEditorGetSetScriptCommunicator _communicator;

        internal JavaScriptToCSharpCallerAsyncBoundObject(HtmlEditorGetSetScriptCommunicator communicator)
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
    }
}
