/*
 * Carries calls in both directions between the editor control and its page script. Host-to-page
 * calls go through the page function notifyFromHost with a method name and JSON text, either
 * without waiting or blocking for a result. Page-to-host calls arrive at DispatchScriptCall, which
 * handles the editor's own events. It hands anything else to the time-planning, on-page-editing
 * and caching communicators, in that order. Editor events are answered at once with an empty JSON
 * object; text changes and initialization are also marshalled onto the control's thread.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowserScriptCommunication
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using EltaTor.Common;
    using EltaTor.Logging;
    using CefSharp;
    using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.TimePlanning;
    using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;
    using EltaTor.WinForms.Common;
    using ZetaLongPaths;
    using AsyncBridge;
    using System.Windows.Forms;
    using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.Caching;

    internal sealed class HtmlEditorGetSetScriptCommunicator
    {
        private readonly BrowserBasedHtmlEditor _owner;

        public HtmlEditorGetSetScriptCommunicator(BrowserBasedHtmlEditor owner)
        {
            _owner = owner;
        }

        /// <summary>The browser is ready and a real page is loaded, not the empty startup document.</summary>
        private bool isPageReady => (_owner.BrowserInfo?.IsBrowserInitialized ?? false) && _owner.BrowserInfo?.Browser?.CanExecuteJavascriptInMainFrame == true && !"about:blank".EqualsNoCase(_owner.BrowserInfo.Browser?.GetBrowser()?.MainFrame?.Url);

        /// <summary>
        /// Logs the call, then runs it without waiting for it to finish. If the page is not ready,
        /// the call is dropped without error.
        /// </summary>
        public void CallScriptProcedure(string methodName, string jsonParameter)
        {
            LogCentral.Current.Info("-----");
            LogCentral.Current.Info("About to notify Chromium with procedure „" + methodName + "“ and JSON:");
            LogCentral.Current.Info(Logger.IndentText(jsonParameter, "    "));
            LogCentral.Current.Info("-----");

            if (isPageReady)
            {
                _owner.BrowserInfo.Browser?.GetBrowser().ExecuteScriptAsync("notifyFromHost", new object[] { methodName, jsonParameter });
            }
        }

        /// <summary>
        /// Blocks the caller until the script result arrives. It throws when the response is
        /// missing or unsuccessful, including the script's message when there is one, and it
        /// returns an empty string when the page is not ready.
        /// </summary>
        public string CallScriptFunction(string methodName, string jsonParameter)
        {
            LogCentral.Current.Info("-----");
            LogCentral.Current.Info("About to call Chromium with function „" + methodName + "“ and JSON:");
            LogCentral.Current.Info(Logger.IndentText(jsonParameter, "    "));
            LogCentral.Current.Info("-----");

            var result = string.Empty;

            if (isPageReady)
            {
                JavascriptResponse? rawResult = null;

                using (var bridge = AsyncHelper.Wait)
                {
                    bridge.Run(_owner.BrowserInfo.Browser?.EvaluateScriptAsync("notifyFromHost", new object[] { methodName, jsonParameter }), res => rawResult = res);
                }

                if (rawResult is null) throw new Exception("Skript-Aufruf fehlgeschlagen (NULL-Rückgabewert).");

                if (!rawResult.Success)
                {
                    throw new Exception(string.IsNullOrWhiteSpace(rawResult.Message) ? "Skript-Aufruf fehlgeschlagen." : ("Skript-Aufruf fehlgeschlagen: „" + rawResult.Message + "“."));
                }

                // A null script result gives null here; the ControlValue getter turns that into an
                // empty string.
                result = rawResult.Result?.ToString();
            }

            return result;
        }

        /// <summary>
        /// The first communicator whose DispatchScriptCall returns true supplies the answer, and
        /// the default case leaves the switch to reach the later ones. A function that no
        /// communicator handles raises UnhandledHostApiCallException.
        /// </summary>
        public string DispatchScriptCall(string function, string key)
        {
            string result;

            switch (function)
            {
                case "textChanged":
                    {
                        return this.handleTextChanged(key);
                    }

                case "initialized":
                    {
                        return this.handleInitialized();
                    }

                case "fontsChanged":
                    {
                        return this.handleFontsChanged();
                    }

                default:
                    {
                        var tpsc = new TimePlanningScriptCommunicator();
                        if (tpsc.DispatchScriptCall(function, key, out result))
                        {
                            return result;
                        }

                        break;
                    }
            }

            // A new on-page-editing communicator is created for each call, with the owner control
            // and its browser.
            var opsc = new OnPageEditingScriptCommunicator(_owner, _owner.BrowserInfo.Browser);
            if (opsc.DispatchScriptCall(function, key, out result))
            {
                return result;
            }

            var cac = new CachingScriptCommunicator();
            if (cac.DispatchScriptCall(function, key, out result))
            {
                return result;
            }

            throw new UnhandledHostApiCallException(function);
        }




        /// <summary>
        /// Sets the flag directly on the calling thread, unlike the other two handlers, which
        /// marshal to the control.
        /// </summary>
        private string handleFontsChanged()
        {
            _owner.FontsChanged = true;

            return "{}";
        }

        private string handleTextChanged(string key)
        {
            // The JSON is parsed before marshalling, so malformed JSON throws here, back to the
            // script caller. A missing text property passes null to HandleTextChanged.
            var json = JObject.Parse(key);

            FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.Asynchronous, processTextChanged);

            return "{}";

            void processTextChanged()
            {
                _owner.HandleTextChanged(json["text"]?.Value<string>());
            }
        }

        private string handleInitialized()
        {
            FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.Asynchronous, processInitialized);

            return "{}";
            
            void processInitialized()
            {
                _owner.HandleInitialized();
            }
        }
    }
}
