// Stand-in for CefSharp: the browser, frame and handler interfaces the host code names. The
// handler interfaces carry the callbacks the host implements; this renderer stand-in shows no
// context menu and sends no key events through them, so it never calls them.
namespace CefSharp
{
    using System;
    using System.Threading.Tasks;

    public interface IWebBrowser : IDisposable
    {
        string Address { get; }

        bool IsBrowserInitialized { get; }

        bool IsLoading { get; }

        bool CanExecuteJavascriptInMainFrame { get; }

        IJavascriptObjectRepository JavascriptObjectRepository { get; }

        IKeyboardHandler KeyboardHandler { get; set; }

        IContextMenuHandler MenuHandler { get; set; }

        IRequestHandler RequestHandler { get; set; }

        ILifeSpanHandler LifeSpanHandler { get; set; }

        IRenderProcessMessageHandler RenderProcessMessageHandler { get; set; }

        event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;

        event EventHandler<StatusMessageEventArgs> StatusMessage;

        event EventHandler<TitleChangedEventArgs> TitleChanged;

        event EventHandler<AddressChangedEventArgs> AddressChanged;

        event EventHandler<LoadErrorEventArgs> LoadError;

        event EventHandler IsBrowserInitializedChanged;

        void Load(string url);

        IBrowser GetBrowser();
    }

    public interface IBrowser : IDisposable
    {
        IFrame MainFrame { get; }

        IFrame FocusedFrame { get; }

        bool IsLoading { get; }

        bool IsDisposed { get; }

        IBrowserHost GetHost();

        void Reload(bool ignoreCache = false);

        void StopLoad();
    }

    public interface IBrowserHost
    {
        void ShowDevTools(IWindowInfo windowInfo = null, int inspectElementAtX = 0, int inspectElementAtY = 0);

        void CloseDevTools();
    }

    public interface IFrame : IDisposable
    {
        string Url { get; }

        string Name { get; }

        bool IsValid { get; }

        bool IsMain { get; }

        bool IsFocused { get; }

        IFrame Parent { get; }

        IBrowser Browser { get; }

        void ViewSource();

        void Undo();

        void Redo();

        void Cut();

        void Copy();

        void Paste();

        void Delete();

        void SelectAll();

        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);

        Task<JavascriptResponse> EvaluateScriptAsync(string script, string scriptUrl = "about:blank", int startLine = 1, TimeSpan? timeout = null);
    }

    public interface IWindowInfo
    {
        void SetAsChild(IntPtr parentHandle, int left, int top, int right, int bottom);
    }

    /// <summary>
    /// Has no members in this stub, unlike CefSharp's IRequestContext, which carries a context's
    /// preferences, cookie manager and scheme handler registration; an instance passed here can
    /// therefore offer none of these.
    /// </summary>
    public interface IRequestContext
    {
    }

    /// <summary>
    /// Has no members in this stub, unlike CefSharp's IApp, which hands the engine its
    /// browser-process handler and custom schemes; the stub's Cef.Initialize takes this argument
    /// but never reads it.
    /// </summary>
    public interface IApp
    {
    }

    public interface IJavascriptObjectRepository
    {
        void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null);

        bool IsBound(string name);

        bool UnRegister(string name);
    }

    public interface IContextMenuParams
    {
        string PageUrl { get; }

        string LinkUrl { get; }

        string SourceUrl { get; }

        string SelectionText { get; }

        int XCoord { get; }

        int YCoord { get; }
    }

    public interface IMenuModel
    {
        int Count { get; }

        bool Clear();

        bool AddItem(CefMenuCommand commandId, string label);

        bool AddSeparator();

        bool Remove(CefMenuCommand commandId);
    }

    public interface IRunContextMenuCallback : IDisposable
    {
        void Continue(CefMenuCommand commandId, CefEventFlags eventFlags);

        void Cancel();
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

        void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);

        bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);

        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
    }

    public interface IRequest
    {
        string Url { get; }

        string Method { get; }
    }

    public interface IRequestHandler
    {
        /// <summary>
        /// Called before each navigation; true cancels it.
        /// </summary>
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect);
    }

    // Pop-up and render-process callbacks: this stand-in opens no pop-ups and runs no render
    // processes, so no member is called.

    public interface ILifeSpanHandler
    {
    }

    public interface IRenderProcessMessageHandler
    {
    }
}
