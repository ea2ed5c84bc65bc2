// Stand-in for CefSharp.WinForms: the browser control. It renders no HTML: it is a plain
// control that paints the address it shows on the engine's background colour. It becomes
// initialized when its window is made, loads by asking the request handler, then taking the
// new address and raising the address and loading events, keeps the objects bound for scripts, and answers script calls
// with a failed response, as it has no JavaScript engine. The program's HTML editor page gets a
// plain text surface in its place, which takes that page's calls (EditorPageSurface).
namespace CefSharp.WinForms
{
    using System;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly BrowserStandIn _browser;
        private bool _isLoading;
        private EditorPageSurface _surface;
        private Task<string> _reading = Task.FromResult<string>(null);

        public ChromiumWebBrowser(string address, IRequestContext requestContext = null)
        {
            Address = address;
            RequestContext = requestContext;
            _browser = new BrowserStandIn(this);
            JavascriptObjectRepository = new JavascriptObjectRepository();

            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            var argb = Cef.Settings?.BackgroundColor ?? 0xFFFFFFFF;
            BackColor = Color.FromArgb(unchecked((int)(argb | 0xFF000000)));
        }

        public string Address { get; private set; }

        public IRequestContext RequestContext { get; }

        public bool IsBrowserInitialized { get; private set; }

        public bool IsLoading => _isLoading;

        public bool CanExecuteJavascriptInMainFrame => _surface != null;

        public IJavascriptObjectRepository JavascriptObjectRepository { get; }

        public IKeyboardHandler KeyboardHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public IRequestHandler RequestHandler { get; set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IRenderProcessMessageHandler RenderProcessMessageHandler { get; set; }

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;

        public event EventHandler<StatusMessageEventArgs> StatusMessage;

        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public event EventHandler<AddressChangedEventArgs> AddressChanged;

        public event EventHandler<LoadErrorEventArgs> LoadError;

        public event EventHandler IsBrowserInitializedChanged;

        public IBrowser GetBrowser() => _browser;

        internal EditorPageSurface Surface => _surface;

        /// <summary>
        /// Asks the request handler, which may cancel, then shows the address; the loading
        /// events follow once the message loop runs again. Before the control is initialized
        /// the address is only stored and loaded then.
        /// </summary>
        public void Load(string url)
        {
            // As a browser ends its request before it goes on, the page still being read for the last address is read to its
            // end first, and a load that another followed reads none: no request is open when its server stops (e.g. when
            // the project closes), which mono's HttpListener answers by ending the process.
            Task.WaitAny(_reading);
            if (!IsBrowserInitialized)
            {
                Address = url;
                return;
            }

            if (RequestHandler?.OnBeforeBrowse(this, _browser, _browser.MainFrame, new RequestStandIn(url), false, false) == true)
            {
                return;
            }

            Address = url;
            if (_surface != null)
            {
                _surface.Dispose();
                _surface = null;
            }

            setLoading(true);
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(_browser, url));
            Invalidate();
            BeginInvoke(() =>
            {
                TitleChanged?.Invoke(this, new TitleChangedEventArgs(url));
                setLoading(false);
                if (Address == url && EditorPageSurface.MayShow(url, (JavascriptObjectRepository)JavascriptObjectRepository))
                {
                    (_reading = Task.Run(() => EditorPageSurface.ReadEditableArea(url))).ContinueWith(read => showSurface(url, read.Result), TaskContinuationOptions.OnlyOnRanToCompletion);
                }
            });
        }

        internal void StopLoading()
        {
            if (_isLoading)
            {
                setLoading(false);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke(() =>
            {
                if (IsDisposed || IsBrowserInitialized)
                {
                    return;
                }

                IsBrowserInitialized = true;
                IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
                if (!string.IsNullOrEmpty(Address))
                {
                    Load(Address);
                }
            });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var text = string.IsNullOrEmpty(Address) || Address == "about:blank" ? string.Empty : Address;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle,
                BackColor.GetBrightness() < 0.5 ? Color.Gainsboro : Color.DimGray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Shows the editor page's surface with the editable area read in the background, unless
        /// another address was loaded meanwhile or the control is gone.
        /// </summary>
        private void showSurface(string url, string editableArea)
        {
            if (editableArea == null)
            {
                return;
            }

            try
            {
                BeginInvoke(() =>
                {
                    if (IsDisposed || Address != url || _surface != null)
                    {
                        return;
                    }

                    _surface = new EditorPageSurface((JavascriptObjectRepository)JavascriptObjectRepository, editableArea);
                    // The browser's context menu in place of the text box's own (mono's English one).
                    _surface.ContextMenu = null;
                    _surface.ContextMenuStrip = new ContextMenuStandIn(this, _surface);
                    Controls.Add(_surface);
                    _surface.ReportShown();
                });
            }
            catch (InvalidOperationException)
            {
                // The control's window is gone: there is no page to show.
            }
        }

        private void setLoading(bool isLoading)
        {
            _isLoading = isLoading;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(_browser, false, false, isLoading));
        }
    }

    internal sealed class RequestStandIn : IRequest
    {
        public RequestStandIn(string url)
        {
            Url = url;
        }

        public string Url { get; }

        public string Method => "GET";
    }

    public class CefSettings : CefSettingsBase
    {
    }
}
