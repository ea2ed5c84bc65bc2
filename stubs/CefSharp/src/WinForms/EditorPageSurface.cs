// Stand-in for the script of the program's HTML and code editor pages (html-editing/index.html,
// source-editing/index.html), which this browser stand-in cannot run: a page of the program's own web server (on this machine) whose
// document holds an editable area (an element marked contenteditable) and that has the page's object
// bound for its script gets this plain text box as its editing surface. The box holds the area's
// HTML as typed, and it does the page's side of the page's contract with the host:
// - once shown it calls "initialized" through the bound object's dispatchScriptCall;
// - it takes the host's calls of the page function notifyFromHost: "setText" with {"text": ...},
//   "getText", answered with the text, and "setLanguage2" with {"text": ...} (the code editor's
//   "setSyntaxLanguage" with {"syntaxLanguage": ...});
// - every change the user types is reported as "textChanged" with {"text": <the whole text>}.
// It has no toolbar and no spell checking: the page's other calls (fontsChanged and those of its
// picture, link and font dialogs) are not made, and the language is not used.
namespace CefSharp.WinForms
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using HtmlAgilityPack;
    using HtmlDocument = HtmlAgilityPack.HtmlDocument;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    internal sealed class EditorPageSurface : TextBox
    {
        /// <summary>
        /// The page function through which the host calls the page.
        /// </summary>
        internal const string PageFunction = "notifyFromHost";

        private const string BoundObjectName = "norvoFenCallerAsync";
        private const string BoundMethodName = "dispatchScriptCall";

        private readonly JavascriptObjectRepository _boundObjects;
        private Task _hostCalls = Task.FromResult(0);
        private volatile string _text;
        private bool _settingText;

        public EditorPageSurface(JavascriptObjectRepository boundObjects, string html)
        {
            _boundObjects = boundObjects;
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
            BorderStyle = BorderStyle.None;
            Dock = DockStyle.Fill;
            setText(html);
        }

        /// <summary>
        /// Whether a document at the address may be the editor page: one of this machine's web
        /// servers, with the page's object bound.
        /// </summary>
        public static bool MayShow(string url, JavascriptObjectRepository boundObjects)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out var uri) &&
                   (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && uri.IsLoopback &&
                   boundObjects.IsBound(BoundObjectName);
        }

        /// <summary>
        /// Reads the document at the address: the HTML of its editable area, or null when it has
        /// none.
        /// </summary>
        public static string ReadEditableArea(string url)
        {
            string source;
            try
            {
                source = FrameStandIn.ReadSource(url);
            }
            catch (Exception x) when (x is WebException || x is IOException)
            {
                Trace.TraceInformation($"The browser stand-in could not read '{url}': {x.Message}");
                return null;
            }

            var document = new HtmlDocument();
            document.LoadHtml(source);
            return document.DocumentNode.SelectSingleNode("//*[@contenteditable and @contenteditable!='false']")?.InnerHtml;
        }

        /// <summary>
        /// The page tells the host that it is ready for the host's calls.
        /// </summary>
        public void ReportShown()
        {
            callHost("initialized", "{}");
        }

        /// <summary>
        /// A call of the page function: its name and its JSON parameter. An unknown name fails, as
        /// the page throws for it.
        /// </summary>
        public JavascriptResponse Notify(object[] args)
        {
            var name = args?.Length > 0 ? args[0] as string : null;
            var json = args?.Length > 1 ? args[1] as string : null;
            switch (name)
            {
                case "setText":
                    setText(readText(json));
                    return new JavascriptResponse { Success = true };
                case "getText":
                    return new JavascriptResponse { Success = true, Result = _text };
                case "setLanguage2":
                case "setSyntaxLanguage":
                    // The page gives its spell checking (the code editor: its colouring) the language; the box has none.
                    return new JavascriptResponse { Success = true };
                default:
                    return new JavascriptResponse { Success = false, Message = $"The editor has no call \"{name}\"." };
            }
        }

        /// <summary>
        /// A key typed here is the page's, as in the browser's own window: the form's key preview
        /// (the host's "{" and F12 for the developer tools) does not see it.
        /// </summary>
        protected override bool ProcessKeyMessage(ref Message m)
        {
            return ProcessKeyEventArgs(ref m);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_settingText)
            {
                return;
            }

            _text = Text;
            callHost("textChanged", JsonConvert.SerializeObject(new { text = _text }));
        }

        private static string readText(string json)
        {
            return JObject.Parse(string.IsNullOrEmpty(json) ? "{}" : json)["text"]?.Value<string>() ?? string.Empty;
        }

        /// <summary>
        /// The text is the host's at once (a later getText answers it); the box shows it on its own
        /// thread.
        /// </summary>
        private void setText(string text)
        {
            _text = text;
            if (InvokeRequired)
            {
                BeginInvoke(() => show(text));
            }
            else
            {
                show(text);
            }
        }

        private void show(string text)
        {
            _settingText = true;
            try
            {
                Text = text;
            }
            finally
            {
                _settingText = false;
            }
        }

        /// <summary>
        /// As the page's calls of its async bound object: off the window's thread, one after the
        /// other; a failed call fails only the page's promise, which the page does not wait for.
        /// </summary>
        private void callHost(string function, string json)
        {
            _hostCalls = _hostCalls.ContinueWith(_ =>
            {
                try
                {
                    _boundObjects.Call(BoundObjectName, BoundMethodName, function, json);
                }
                catch (Exception x)
                {
                    Trace.TraceWarning($"The host's {BoundMethodName}(\"{function}\") failed: {x}");
                }
            }, TaskScheduler.Default);
        }
    }
}
