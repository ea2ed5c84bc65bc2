/*
 * Hosts a Chromium browser that shows the inline-editing preview and ties it to the page tree and
 * the app's command routing. A tree selection arrives through SetSelectionInfo, which shows a
 * generated start page or routes a ShowPageInPreview command. ShowFile decides whether a refresh
 * is needed and then, on the UI thread, makes sure the editor host page is loaded before the page
 * URL goes to the actions controller or to page script through notifyFromHost. Navigations started
 * in the browser come back through OnBeforeBrowse: app command URLs are dispatched by
 * webBrowser_AppCommand, and other URLs may move the tree selection. The fields
 * _lastPreviewFilePath, _needFollowLinksIntoTree and _isBrowserInitialized are shared state that
 * gates reloads, link following and script calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraBars;
using Newtonsoft.Json;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Main.RightPreviewing.Helper;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.AppCommand;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.Main.Main.RightPreviewing.Operations.Page;
using NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph;
using NorvoFen.Main.Main.RightPreviewing.Operations.ParagraphColumn;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedCefWebBrowser;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
    /// <summary>
    /// Acts as a command routing target that answers for article commands and ShowHtmlSource and
    /// passes every other command on, and as a main window tab element with no tab-switch
    /// behaviour.
    /// </summary>
    public class PreviewInlineEditingCefUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget, IElementInMainWindowTab {
        #region Member Variables

        /// <summary>
        /// Created on a background task once the renderer child window is found. Its callback
        /// closes the main form's ribbon menus when that window gets a mouse-activate message.
        /// </summary>
        private ChromeWidgetMessageInterceptor _messageInterceptor;
        /// <summary>
        /// Native handle of the browser control. OnBrowserHandleCreated stores it, and it is the
        /// starting point for the renderer window search. It is zero until the handle exists.
        /// </summary>
        private nint _browserHandle;
        /// <summary>
        /// Filters repeated app commands in webBrowser_AppCommand. It is cleared each time a load
        /// finishes.
        /// </summary>
        private readonly AppCommandDoubleCallProtector _protector;
        /// <summary>
        /// Re-entry guard for ShowFile. It is set only for the synchronous part of ShowFile, so a
        /// nested call made while it runs returns without doing anything.
        /// </summary>
        private bool _isDuringFillPage;
        /// <summary>
        /// Last selection passed to SetSelectionInfo. CheckDoUpdatePreview replays it, and
        /// CheckOnStartNavigate syncs the tree only while it is a page selection. It is null until
        /// the first call.
        /// </summary>
        private ExtendedPageTreeSelectionInformation _selectionInfo;
        /// <summary>
        /// Set once by OnIsBrowserInitializedChanged and never reset in this class. It gates script
        /// calls, dev tools, the toolbar buttons, element selection and the browser window search.
        /// </summary>
        private bool _isBrowserInitialized;
        /// <summary>
        /// Ensures the Closing handler that saves dev tools visibility is attached to the form only
        /// once.
        /// </summary>
        private bool _devToolsBound;
        /// <summary>
        /// Project base folder for which the editor host page was last loaded. An empty or
        /// different value makes ensureContentFrameUrlLoaded load the host page again, for example
        /// after another project is opened.
        /// </summary>
        private string _contentFrameLoadedForProjectPath;
        /// <summary>
        /// Chooses the keyboard handler and whether the renderer window interceptor is installed.
        /// The parameterless constructor passes false.
        /// </summary>
        private readonly bool _multiThreadedMessageLoopEnabled = true;
        private string _lastPreviewFilePath = string.Empty;
        /// <summary>
        /// HTTP URL paired with _lastPreviewFilePath. CheckDoUpdatePreview passes it back to
        /// ShowFile.
        /// </summary>
        private string _lastPreviewHttpUrl = string.Empty;
        /// <summary>
        /// False while a preview load started by ShowFile is pending, so that navigation does not
        /// re-select tree nodes as if a link had been clicked. ResetStates sets it back to true,
        /// and so does CheckOnStartNavigate after any page-mode navigation.
        /// </summary>
        private bool _needFollowLinksIntoTree = true;
        /// <summary>
        /// True only around the ShowPopup call of the ContextMenuPage command. It lets
        /// pagePopupMenu_BeforePopup open the menu even while context changes are blocked.
        /// </summary>
        private bool _wantContextMenu;
        /// <summary>
        /// Last write time of the previewed file. A newer time on disk makes ShowFile refresh the
        /// same file.
        /// </summary>
        private DateTime _previewFilePathDate = DateTime.MinValue;
        /// <summary>
        /// Key passed to DevToolsUIController for this browser's developer tools window.
        /// </summary>
        private const string MainFormDevToolsKey = "MainWindow";

        /// <summary>
        /// Owns the bar manager and popup menu. Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Overlay shown until the first load finishes. HideLoadingPanel hides it, and the
        /// constructor recolours it from the current skin.
        /// </summary>
        private Panel firstTimeLoadingPanel;
        private MyLabelControl label4;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonRefresh;
        private BarButtonItem buttonProperties;
        private BarButtonItem buttonViewSource;
        /// <summary>
        /// Popup holding the refresh, URL and source buttons. The ContextMenuPage app command opens
        /// it.
        /// </summary>
        private MyPopupMenu pagePopupMenu;

        #endregion

        /// <summary>
        /// Used by the designer and as the default. It passes false, so the single-threaded
        /// keyboard handler is used and no message interceptor is installed.
        /// </summary>
        public PreviewInlineEditingCefUserControl()
            : this(false)
        {
        }

        /// <summary>
        /// Builds the designer controls first. Outside design mode it then creates the browser and
        /// wires its events and handlers. Each handler gets this control, so callbacks such as
        /// OnBeforeBrowse come back here.
        /// </summary>
        public PreviewInlineEditingCefUserControl(bool multiThreadedMessageLoopEnabled)
        {
            _multiThreadedMessageLoopEnabled = multiThreadedMessageLoopEnabled;
            InitializeComponent();
            // In the designer no browser is created, so Browser, ActionsController and _protector
            // stay null there.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Starts on about:blank. Real content comes later from LoadContentFrameUrl or from
                // the internal page loaders.
                Browser = new CefPreviewWebBrowserControl("about:blank", null) {
                    Dock = DockStyle.Fill
                };
                Controls.Add(Browser);

                // Setup keyboard handling.
                if (multiThreadedMessageLoopEnabled)
                {
                    Browser.KeyboardHandler = new BrowserKeyboardHandler(this);
                }
                else
                {
                    Browser.KeyboardHandler = new BrowserKeyboardSingleThreadedHandler(this);
                }

                // When loading ends, this hides the loading panel, clears the double-call
                // protector and sets DidLoad.
                Browser.LoadingStateChanged += OnLoadingStateChanged;

                Browser.ConsoleMessage += OnBrowserConsoleMessage;
                Browser.StatusMessage += OnBrowserStatusMessage;
                Browser.TitleChanged += OnBrowserTitleChanged;
                Browser.AddressChanged += OnBrowserAddressChanged;
                // Fires when the browser becomes ready. Until then SafeInvokeScript only logs.
                Browser.IsBrowserInitializedChanged += OnIsBrowserInitializedChanged;
                Browser.LoadError += OnLoadError;
                // Records the native handle needed for the renderer window search.
                Browser.HandleCreated += OnBrowserHandleCreated;
                // Lets the browser request a refresh of this control's command states.
                Browser.NeedUpdateUI += OnBrowserNeedUpdateUI;

                // Smarts for website navigating.
                Browser.RequestHandler = new BrowserRequestHandler(this);

                // LifeSpan-Handler für Pop-up-Steuerung.
                Browser.LifeSpanHandler = new BrowserLifeSpanHandler(this);

                // RenderProcessMessage-Handler for fake AppCommands.
                Browser.RenderProcessMessageHandler = new BrowserRenderProcessMessageHandler(this);

                // Context-Men-u-Steuerung.
                Browser.MenuHandler = new BrowserContextMenuHandler(this);

                // AppCommand-Double-Call-Protector.
                _protector = new AppCommandDoubleCallProtector();

                // Set before AddTarget, because CheckCommandEnabled reads it as soon as the engine
                // queries this control.
                ActionsController = new CefPreviewActionsController(this);

                // Registered on the browser so page script can reach host code through this
                // communicator.
                var communicator = new PreviewGetSetScriptCommunicator(this, this, Browser);
                JavaScriptToCSharpCallerAsyncBoundObjectRegistration.Register(Browser, communicator);

                // From now on the routing engine includes this control when it checks and executes
                // commands.
                UICommandRoutingEngine.Current.AddTarget(this);

                new PopupMenuCloseHelper(pagePopupMenu);

                // Replaces the designer's white background with the skin's browser background
                // colour.
                firstTimeLoadingPanel.BackColor = ProducerSkinManager.Instance.CurrentSkin.HtmlBrowserAppearanceInfos.BackgroundColor;
            }
        }

        #region Properties

        /// <summary>
        /// Set only in the constructor, and null in design mode. It is hidden from the designer and
        /// from serialization.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CefPreviewWebBrowserControl Browser { get; }

        /// <summary>
        /// True only while the control is visible and the browser has reported initialization.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanExecuteShowDevTools => Visible && _isBrowserInitialized;

        #endregion

        #region Methods

        /// <summary>
        /// Posts the change to the control's thread. It is called from the loading state event,
        /// which is not bound to the UI thread.
        /// </summary>
        public void HideLoadingPanel()
        {
            FormHelper.SyncOrAsyncInvoke(
                this,
                AsyncMode.Asynchronous,
                () => {
                    firstTimeLoadingPanel.Visible = false;
                }
            );
        }

        #endregion

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Each answered command needs a loaded, non-empty project. Paste also needs an article on
        /// the clipboard, InsertNewArticle needs nothing more, and every other answered command
        /// needs an article ID set through the inline-editing context menu. Any other command
        /// returns ContinueRouting so later targets can answer it.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            WebProject project = MainHost.Instance.Project;
            bool haveProject = project.IsLoaded && !project.IsEmpty;
            bool haveInlineEditingContextMenuArticleID = ActionsController.HasInlineEditingContextMenuArticleID;
            if (command == AppCommandTypes.Copy)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Cut)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Paste)
            {
                isEnabled = haveProject && ProducerClipboard.IsArticleOnClipboard;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.InsertNewArticle)
            {
                isEnabled = haveProject;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                isEnabled = haveProject && haveInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }

        /// <summary>
        /// Handles only ShowHtmlSource. It reports WasProcessed even when the browser is hidden or
        /// not ready, so the command is consumed without effect in that case.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.ShowHtmlSource)
            {
                if (Visible && Browser != null && _isBrowserInitialized)
                {
                    Browser.ViewSource();
                }
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }

        #endregion

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// The browser itself, not this user control, is the control reported to the routing
        /// engine.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get
            {
                return Browser;
            }
        }

        #endregion

        #region IElementInMainWindowTab Members

        /// <summary>
        /// Empty, so switching to this tab starts no preview work here.
        /// </summary>
        void IElementInMainWindowTab.NotifyAfterTabSwitchedToMe()
        {
        }

        #endregion

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// The explicit interface member forwards to the base class implementation.
        /// </summary>
        void IUICommandRoutingTarget.PerformUpdateUI(object userState)
        {
            base.PerformUpdateUI(userState);
        }

        /// <summary>
        /// A browser-triggered refresh carries no user state.
        /// </summary>
        private void OnBrowserNeedUpdateUI(object sender, EventArgs e)
        {
            base.PerformUpdateUI(null);
        }

        #endregion

        #region JavaScript Invocation

        /// <summary>
        /// Runs a script function only when the browser is initialized and can run script in its
        /// main frame. Otherwise the call is logged and dropped, not queued. The parameters are
        /// serialized to indented JSON for the log only; the raw parameters go to
        /// ExecuteScriptAsync.
        /// </summary>
        public void SafeInvokeScript(string methodName, params object[] parameters)
        {
            // The comparison with true treats a null Browser as not ready.
            bool canExecuteJs = _isBrowserInitialized && Browser?.CanExecuteJavascriptInMainFrame == true;
            if (canExecuteJs)
            {
                var logBuilder = new StringBuilder();
                logBuilder.AppendLine("-----");
                logBuilder.AppendLine($"Safe invoking browser script method '{methodName}' with parameters:");
                // A null parameter array logs as (null), and a null result from the serializer
                // logs as empty text.
                logBuilder.AppendLine(Logger.IndentText(parameters != null ? JsonConvert.SerializeObject(parameters, Formatting.Indented) ?? "" : "(null)", "    "));
                logBuilder.AppendLine("-----");
                LogCentral.Current.Info(logBuilder.ToString());

                // Fire and forget: neither the script's result nor its errors are observed.
                Browser?.GetBrowser().ExecuteScriptAsync(methodName, parameters);
            }
            else
            {
                var logBuilder = new StringBuilder();
                logBuilder.AppendLine("-----");
                logBuilder.AppendLine($"NOT safe invoking browser, because not yet initialized or cannot execute. Script method '{methodName}' with parameters:");
                logBuilder.AppendLine(Logger.IndentText(parameters != null ? JsonConvert.SerializeObject(parameters, Formatting.Indented) ?? "" : "(null)", "    "));
                logBuilder.AppendLine("-----");
                LogCentral.Current.Info(logBuilder.ToString());
            }
        }

        #endregion

        #region Notifications from Host to Chromium

        /// <summary>
        /// Each notifier wraps its arguments in an anonymous object, so the script receives one
        /// JSON string, for example {"from":"x"}.
        /// </summary>
        public void NotifyRefreshPalettes(string from)
        {
            NotifyInlineEditingScript("refreshPalettes", JsonConvert.SerializeObject(new { from }));
        }

        /// <summary>
        /// A null context still serializes, as {"context":null}.
        /// </summary>
        public void NotifyReRunSeoCheck(string context = null)
        {
            NotifyInlineEditingScript("rerunSeoCheck", JsonConvert.SerializeObject(new { context }));
        }

        public void NotifyRunSeoCheck(string context, object data)
        {
            NotifyInlineEditingScript("runSeoCheck", JsonConvert.SerializeObject(new { context, data }));
        }

        /// <summary>
        /// Every host notification goes through the single script function notifyFromHost. It takes
        /// the method name plus the JSON as a plain string argument.
        /// </summary>
        public void NotifyInlineEditingScript(string methodName, string jsonParameter)
        {
            LogCentral.Current.Info("-----");
            LogCentral.Current.Info($"About to notify Chromium with method „{methodName}“ and JSON:");
            LogCentral.Current.Info(Logger.IndentText(jsonParameter, "    "));
            LogCentral.Current.Info("-----");
            SafeInvokeScript("notifyFromHost", methodName, jsonParameter);
        }

        #endregion
        
        #region Window Contexts

        /// <summary>
        /// Used when a page-mode navigation matched no internal page. It selects the outside URL in
        /// the tree unless the link must not be followed. A link is skipped if it has any non-empty
        /// target frame name, is a frame navigation, is about:blank or javascript:, carries a
        /// nopreviewfollow marker in the URL or target, or is a known embed URL.
        /// </summary>
        private void syncPageTreeToExternalUrl(Uri uri, string targetFrameName, bool isInsideFrame, bool hasParentFrame, string parentFrameName)
        {
            LogCentral.Current.Info($"Syncing page tree to external URL '{uri}'.");
            targetFrameName ??= string.Empty;
            parentFrameName ??= string.Empty;
            string url = uri.ToString();
            string urlLower = url.ToLowerInvariant();
            string targetFrameNameLower = targetFrameName.ToLowerInvariant().Trim();
            // Example: a plain outside link with target "_blank" is skipped because the target is
            // not empty. The same link with no target, outside any frame, is followed.
            bool skip = (isInsideFrame || urlLower.StartsWith("about:blank") || urlLower.StartsWith("javascript:") || urlLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 || targetFrameNameLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 || containsNoFollowFragment(urlLower)) ||
                        !string.IsNullOrEmpty(targetFrameNameLower);
            // page-id= URLs and preview server URLs belong to trySynchronizePageTreeToInternalUrl.
            // The stored lowercase URL contains "://", so CheckDoUpdatePreview later leaves the
            // display alone.
            if (_needFollowLinksIntoTree && !skip && !urlLower.Contains("page-id=") && !isLocalHttpPreviewServerUrl(urlLower))
            {
                _lastPreviewFilePath = urlLower;
                var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
                form.PageTreeControl.TreeView.SelectExternalUrl(urlLower);
            }
        }

        /// <summary>
        /// Matches substrings of fixed embed and widget URL patterns, so iframes such as video
        /// players and social plugins never move the tree selection. The input is lowercased again
        /// here, so callers may pass any case.
        /// </summary>
        private static bool containsNoFollowFragment(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                url = url.ToLowerInvariant();
            }
            return !string.IsNullOrEmpty(url) &&
                   (url.Contains("facebook.com/plugins") ||
                    url.Contains("mediacdn.disqus.com") ||
                    url.Contains("disqus.com/embed") ||
                    url.Contains("youtube-nocookie.com/embed") ||
                    url.Contains("youtube.com/embed") ||
                    url.Contains("player.vimeo.com/video") ||
                    url.Contains("myvideo.de/embed") ||
                    url.Contains("gmodules.com/gadgets") ||
                    url.Contains("platform.twitter.com/widgets"));
        }

        /// <summary>
        /// Compares the prefix ignoring case, so the server's base URL does not need lowercasing.
        /// Empty input returns false.
        /// </summary>
        private static bool isLocalHttpPreviewServerUrl(string urlLowerCase)
        {
            if (string.IsNullOrEmpty(urlLowerCase))
            {
                return false;
            }
            string prefixLower = MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl;
            return urlLowerCase.StartsWithNoCase(prefixLower);
        }

        /// <summary>
        /// Maps a preview server URL to a page and selects it in the tree. It returns true only
        /// when a tree selection succeeded. The text after the last # is split off and passed along
        /// with the selection as the anchor.
        /// </summary>
        private bool trySynchronizePageTreeToInternalUrl(Uri uri, string targetFrameName, PageSelectSource pageSelectSource)
        {
            LogCentral.Current.Info($"Trying to sync page tree to internal URL '{uri}'.");
            targetFrameName ??= string.Empty;
            string url = uri.ToString();
            string urlLower = url.ToLowerInvariant();
            // Only preview server URLs count as internal. Anything else returns false, and the
            // caller treats it as outside.
            if (!isLocalHttpPreviewServerUrl(urlLower))
            {
                return false;
            }
            string targetFrameNameLower = targetFrameName.ToLowerInvariant().Trim();
            bool skip = urlLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 ||
                        targetFrameNameLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0;
            // about: URLs are never mapped to pages.
            if (_needFollowLinksIntoTree && !skip && urlLower.IndexOf("about:", StringComparison.Ordinal) != 0)
            {
                string anchorName;
                // Example: a URL ending in index.html#top gives the anchor "top" and a URL ending
                // in index.html.
                int idxAnchor = url.LastIndexOf('#');
                if (idxAnchor >= 0)
                {
                    anchorName = url.Substring(idxAnchor + 1);
                    url = url.Substring(0, idxAnchor);
                    url = url.Trim();
                }
                else
                {
                    anchorName = string.Empty;
                }
                string urlTrimmed = url;
                var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
                if (urlTrimmed.Contains("page-id="))
                {
                    // Example: page-id=42 gives page 42. A page-id= without digits fails the match
                    // and falls through to the file path lookup below; the URL lookup in the else
                    // branch is not tried.
                    Match match = Regex.Match(urlTrimmed, @"page-id=([0-9]+)");
                    if (match.Success)
                    {
                        int pageID = ConvertHelper.ToInt32(ProducerStringHelper.GetEffectiveMatchGroups(match)[1].Value);
                        // IDs of zero or less mean no page.
                        if (pageID > 0)
                        {
                            // If the tree refuses the selection, the method goes on to the file
                            // path lookup.
                            if (form.PageTreeControl.TreeView.SelectPage(new PageSelectInformation {PageID = pageID, AnchorName = anchorName, Source = pageSelectSource}))
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // The lookup uses the full original URI, including any anchor.
                    int pageID = form.PageUrlLookup.GetPageIDForUrl(uri.ToString());
                    if (pageID > 0)
                    {
                        if (form.PageTreeControl.TreeView.SelectPage(new PageSelectInformation {PageID = pageID, AnchorName = anchorName, Source = pageSelectSource}))
                        {
                            return true;
                        }
                    }
                }
                if (urlTrimmed.IndexOf("file://", StringComparison.Ordinal) == 0)
                {
                    urlTrimmed = ProducerPathHelper.ConvertFileUrlToFilePath(urlTrimmed);
                    urlTrimmed = PathHelper.UrlDecode(urlTrimmed);
                }
                string urlTrimmedLower = urlTrimmed.ToLowerInvariant();
                // The lookup is skipped when this is the path last shown.
                if (!string.IsNullOrEmpty(urlTrimmedLower) && !urlTrimmedLower.EqualsNoCase(_lastPreviewFilePath))
                {
                    WebProject project = MainHost.Instance.Project;
                    if (project != null && !project.IsEmpty)
                    {
                        // Example: with base folder c:\preview and path c:\preview\sub\page.html,
                        // the relative URL becomes sub/page.html, which GetPageByUrl then looks
                        // up. Both sides are lowercased first.
                        string previewBase = project.CompletePaths("$(WebPreviewBaseFolder)").ToLowerInvariant();
                        string pageUrl = urlTrimmedLower;
                        if (pageUrl.IndexOf(previewBase, StringComparison.Ordinal) == 0)
                        {
                            pageUrl = pageUrl.Substring(previewBase.Length);
                            pageUrl = pageUrl.Trim('\\', '/');
                            pageUrl = pageUrl.Replace('\\', '/');
                        }
                        WebPage page = project.PageManager.GetPageByUrl(pageUrl);
                        if (!EmptyHelper.IsNullOrEmpty(page) && page != null)
                        {
                            if (form.PageTreeControl.TreeView.SelectPage(new PageSelectInformation {PageID = page.ID, AnchorName = anchorName, Source = pageSelectSource}))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stores the new selection and shows matching content. The project folder gets the start
        /// page built from a resource, and a page is routed as a ShowPageInPreview command with the
        /// page as argument. External links and an empty selection change nothing, and any other
        /// mode throws.
        /// </summary>
        public void SetSelectionInfo(ExtendedPageTreeSelectionInformation value)
        {
            LogCentral.Current.Info("");
            // Called here and not in the constructor, because the form may not exist yet when the
            // constructor runs.
            checkBindDevTools();
            _selectionInfo = value;
            switch (_selectionInfo.SelectionMode)
            {
                case TreeSelectionMode.ProjectFolder:
                    showHtmlCode(startPageHtmlCode);
                    break;
                case TreeSelectionMode.Page:
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", _selectionInfo.Page));
                    break;
                case TreeSelectionMode.ExternalLink:
                    break;
                case TreeSelectionMode.None:
                    break;
                default:
                    throw new ZpMainException($"Unexpected selection mode „{_selectionInfo.SelectionMode}“.");
            }
        }

        /// <summary>
        /// Attaches the Closing handler only once a form with a live handle exists; until then each
        /// call tries again. On closing, the handler saves whether dev tools are visible, and
        /// OnIsBrowserInitializedChanged reads that value at the next start.
        /// </summary>
        private void checkBindDevTools()
        {
            if (!_devToolsBound)
            {
                Form form = FindForm();
                if (form != null && form.IsHandleCreated && !form.IsDisposed)
                {
                    _devToolsBound = true;
                    form.Closing += (sender, args) => {
                        bool devToolsVisible = DevToolsUIController.IsDeveloperToolsVisible(MainFormDevToolsKey);
                        PersistanceHelper.SaveValue("devTools.visible.MainWindow", devToolsVisible);
                    };
                }
            }
        }

        /// <summary>
        /// Loads the inline editor's host page; the actions controller later opens page content
        /// inside it. The busy check only logs, and the load is started either way.
        /// </summary>
        public void LoadContentFrameUrl()
        {
            LogCentral.Current.Info("[DOM&CO] 'LoadContentFrameUrl'-Aufruf.");
            string url = getContentFrameUrl();
            if (Browser.IsLoading)
            {
                string currentUrl = Browser?.GetMainFrame()?.Url;
                LogCentral.Current.Info($"[DOM&CO] Warnung: aktuell ladender Browser (URL '{currentUrl}'), obwohl URL '{url}' aufrufen sollte. Ignoriere.");
            }
            LogCentral.Current.Info($"[DOM&CO] Loading content frame URL '{url}' into inline editing.");
            doLoad(url);
        }

        /// <summary>
        /// Combines the preview server base URL, the inline-editing path and the host page, with
        /// the current skin's short name as the query. A skin change therefore changes the expected
        /// URL.
        /// </summary>
        private static string getContentFrameUrl()
        {
            string url = ZlpPathHelper.CombineVirtual(
                MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl,
                PreviewWebServer.InlineEditingBaseUrl,
                "zp-internal-preview.html?skin=" + ProducerSkinManager.Instance.CurrentSkin.InternalNameShort);
            return url;
        }

        /// <summary>
        /// Returns true only when the main frame is valid and its URL, with trailing # removed,
        /// equals the expected host page URL ignoring case. The out value carries the frame URL for
        /// logging, or (null) or (invalid) when it cannot be read.
        /// </summary>
        private bool isContentFrameUrlLoaded(out string currentUrl)
        {
            IFrame frame = Browser.GetMainFrame();
            currentUrl = frame == null ? "(null)" : frame.IsValid ? frame.Url : "(invalid)";
            return frame != null && frame.IsValid && trimContentFrameUrl(frame.Url).EqualsNoCase(getContentFrameUrl());
        }

        /// <summary>
        /// Removes trailing # characters so a URL ending in # still matches. Null or empty input
        /// gives an empty string.
        /// </summary>
        private static string trimContentFrameUrl(string url)
        {
            return string.IsNullOrEmpty(url) ? string.Empty : url.TrimEnd('#');
        }

        /// <summary>
        /// Clears the loaded and DOM-ready flags before each load, so the previous page's state
        /// does not carry over. DidLoad is set again when loading stops.
        /// </summary>
        private void doLoad(string url)
        {
            LogCentral.Current.Info($"Do load of URL '{url}'.");
            IsDomReady = false;
            DidLoad = false;
            Browser.Load(url);
        }

        /// <summary>
        /// Acts only in page mode, and only when the project folder differs from the one recorded
        /// for the host page; repeated calls for the same project do nothing. The path is recorded
        /// before loading, so this method does not retry a failed load.
        /// </summary>
        private void ensureContentFrameUrlLoaded()
        {
            if (_selectionInfo.SelectionMode == TreeSelectionMode.Page)
            {
                string projectPath = MainHost.Instance.Project?.BaseFolderPath?.FullName ?? string.Empty;
                if (string.IsNullOrEmpty(_contentFrameLoadedForProjectPath) || !projectPath.EqualsNoCase(_contentFrameLoadedForProjectPath))
                {
                    _contentFrameLoadedForProjectPath = projectPath;
                    LogCentral.Current.Info("[DOM&CO] Ensuring Content Frame.");
                    LoadContentFrameUrl();
                }
            }
        }

        /// <summary>
        /// Shows a generated preview file. It may switch to the PHP variant, resolves the path
        /// through the preview web server, and refreshes only when the path, the file's write time
        /// or the rendered flag calls for it. The navigation is posted to the UI thread after the
        /// host page is ensured. A path that resolves to null shows a not-found error page instead.
        /// </summary>
        public void ShowFile(string previewFilePath, string previewHttpUrl, bool rendered, string anchorName, bool needPhp)
        {
            LogCentral.Current.Info($"Entering 'ShowFile' with previewHttpUrl '{previewHttpUrl}', rendered '{rendered}'.");
            if (!_isDuringFillPage && Visible)
            {
                _isDuringFillPage = true;
                try
                {
                    string initialFilePath = previewFilePath;
                    // The three replacements cover .html followed by a query, by an anchor, or by
                    // nothing. For example, page.html?x=1 becomes page.php?x=1.
                    if (needPhp && !previewFilePath.EndsWith(".php"))
                    {
                        previewFilePath = ZlpPathHelper.ChangeExtension(previewFilePath, ".php");
                        previewHttpUrl = previewHttpUrl.Replace(".html?", ".php?");
                        previewHttpUrl = previewHttpUrl.Replace(".html#", ".php#");
                        previewHttpUrl = previewHttpUrl.Replace(".html", ".php");
                    }
                    string requestedFilePath = previewFilePath;
                    // A null result leads to the error page in the else branch.
                    previewFilePath = PreviewWebServer.DecideFilePath(previewFilePath);
                    if (previewFilePath != null)
                    {
                        DateTime lastWriteTime = ZlpIOHelper.GetFileLastWriteTime(previewFilePath);
                        // Computed before _lastPreviewFilePath is overwritten. It tells loadUrl
                        // whether the loaded page can reload itself in place.
                        bool sameFile = _lastPreviewFilePath != null && _lastPreviewFilePath.EqualsNoCase(previewFilePath);
                        // Example: the same path, rendered false and a disk time no newer than the
                        // stored time give no refresh. A changed path, a true rendered flag or a
                        // newer write time each force one.
                        bool needRefresh = !previewFilePath.EqualsNoCase(_lastPreviewFilePath) || rendered || _previewFilePathDate < lastWriteTime;
                        _lastPreviewFilePath = previewFilePath;
                        _lastPreviewHttpUrl = previewHttpUrl;
                        _previewFilePathDate = lastWriteTime;
                        if (needRefresh)
                        {
                            // Keeps the coming preview navigation from being followed into the
                            // tree as if a link had been clicked.
                            _needFollowLinksIntoTree = false;
                            LogCentral.Current.Info($"Before navigate async to URL '{previewHttpUrl}'.");
                            FormHelper.SyncOrAsyncInvoke(
                                this,
                                AsyncMode.Asynchronous,
                                () => {
                                    LogCentral.Current.Info($"Inside navigate async to URL '{previewHttpUrl}'.");
                                    ensureContentFrameUrlLoaded();
                                    previewHttpUrl = ProducerUrlHelper.AppendRandom(previewHttpUrl);
                                    loadUrl(previewHttpUrl, anchorName, sameFile);
                                });
                        }
                    }
                    else
                    {
                        LogCentral.Current.Info($"Zeige Vorschau-Fehlermeldung, weil initialer Vorschau-Dateipfad „{initialFilePath}“ → „{requestedFilePath}“ nicht vorhanden oder leer ist.");
                        string details = $"„{initialFilePath}“  →  „{requestedFilePath}“ →  '(null)'.";
                        showErrorMessagePage(Resources.Str_UIMain_TheFileWasNotFound, details);
                    }
                }
                finally
                {
                    // Cleared before the posted navigation runs, so the guard covers only the
                    // checks and state updates.
                    _isDuringFillPage = false;
                }
            }
        }

        /// <summary>
        /// For the same file, the page script is told to load the URL itself, and the anchor is not
        /// used. Otherwise the anchor is appended, and if the host page is not the expected one the
        /// URL is stored as pending and the host page is reloaded. The open command is issued in
        /// either case.
        /// </summary>
        private void loadUrl(string url, string anchor, bool sameFile)
        {
            LogCentral.Current.Info($"Load URL '{url}', anchor = '{anchor}', sameFile = '{sameFile}'.");
            if (sameFile)
            {
                NotifyInlineEditingScript("loadUrl", JsonConvert.SerializeObject(new { url }));
            }
            else
            {
                string urlWithAnchor = BuildPublishCentral.AppendAnchor(url, anchor);
                bool isLoaded = isContentFrameUrlLoaded(out string currentUrl);
                if (!isLoaded)
                {
                    ActionsController.SetContentUrlToOpen(urlWithAnchor);
                    LogCentral.Current.Info($"[DOM&CO] Loading Content Frame because not loaded (correctly or at all; current URL = '{currentUrl}', benötigte URL = '{getContentFrameUrl()}').");
                    LoadContentFrameUrl();
                }
                ActionsController.ExecuteCommandOpenContentUrl(urlWithAnchor, true);
            }
        }

        /// <summary>
        /// Serves generated HTML through the preview web server and loads it. The marker holds the
        /// HTML's hash, so the same text shown twice in a row does not reload. String hash codes
        /// are stable within one process run.
        /// </summary>
        private void showHtmlCode(string html)
        {
            string url = $"internal://HtmlCode_{html.GetHashCode()}";
            // Only refresh when something changed
            bool needRefresh = _lastPreviewFilePath != url;
            if (needRefresh)
            {
                _lastPreviewFilePath = url;
                string hotUrl = MainHost.Instance.PreviewWebServer.SetDocumentText(this, html);
                doLoad(hotUrl);
            }
        }

        /// <summary>
        /// Cleared by doLoad and ResetStates, and set when loading stops.
        /// </summary>
        public bool DidLoad { get; set; }

        /// <summary>
        /// This class only ever clears it, in doLoad and ResetStates.
        /// </summary>
        public bool IsDomReady { get; set; }

        /// <summary>
        /// The marker holds a hash of message plus details, so a repeated error does not reload but
        /// a different one does.
        /// </summary>
        private void showErrorMessagePage(string message, string details)
        {
            string url = $"internal://ErrorMessage_{StringHelper.GenerateHash(message + details)}";
            // Only refresh when something changed
            bool needRefresh = _lastPreviewFilePath != url;
            if (needRefresh)
            {
                _lastPreviewFilePath = url;
                string html = getErrorMessageHtml(message, details);
                string hotUrl = MainHost.Instance.PreviewWebServer.SetDocumentText(this, html);
                doLoad(hotUrl);
            }
        }

        /// <summary>
        /// Fills the failure template with the page name, the URL-encoded object ID and the
        /// exception trace (empty when there is none), then with the shared placeholders for the
        /// current selection.
        /// </summary>
        private string getPagePreviewFailedHtml(WebPage page, Exception x)
        {
            string previewHtml = PreviewResources.PreviewPagePreviewFailed;
            previewHtml = previewHtml.Replace("{Page.Name}", page.Name);
            previewHtml = previewHtml.Replace("{Page.ObjectID}", ProducerPathHelper.UrlEncode(page.ObjectID));
            previewHtml = previewHtml.Replace("{Exception}", (x == null) ? string.Empty : Logger.MakeTraceMessage(x));
            return PlaceholderReplacer.ReplaceHtmlPlaceholders(_selectionInfo, previewHtml);
        }

        /// <summary>
        /// Fills the error template with message and details, then with the shared placeholders for
        /// the current selection.
        /// </summary>
        private string getErrorMessageHtml(string message, string details)
        {
            string previewHtml = PreviewResources.PreviewHtmlErrorMessage;
            previewHtml = previewHtml.Replace("{Error.Message}", message);
            previewHtml = previewHtml.Replace("{Error.Details}", details);
            return PlaceholderReplacer.ReplaceHtmlPlaceholders(_selectionInfo, previewHtml);
        }

        /// <summary>
        /// Posts a re-check to the UI thread and does nothing while hidden. An internal page is
        /// rebuilt from the stored selection; a real file is shown again through ShowFile.
        /// </summary>
        public void CheckDoUpdatePreview(string anchorName, bool needPhp)
        {
            LogCentral.Current.Info($"Before async call of check do update preview '{anchorName}'.");
            FormHelper.SyncOrAsyncInvoke(
                this,
                AsyncMode.Asynchronous,
                () => {
                    LogCentral.Current.Info($"Inside async call of check do update preview '{anchorName}'.");
                    if (Visible)
                    {
                        ensureContentFrameUrlLoaded();
                        if (_lastPreviewFilePath.StartsWithNoCase("internal://"))
                        {
                            // Re-create internal message controls
                            // Refresh due to interface language change etc.
                            SetSelectionInfo(_selectionInfo);
                        }
                        // An outside address that a followed link left, or the empty value after
                        // a reset, is no file either; what shows stays.
                        else if (!string.IsNullOrEmpty(_lastPreviewFilePath) && !_lastPreviewFilePath.Contains("://"))
                        {
                            // With rendered false, ShowFile reloads only for a changed path or a
                            // newer file.
                            ShowFile(_lastPreviewFilePath, _lastPreviewHttpUrl, false, anchorName, needPhp);
                        }
                    }
                });
        }

        /// <summary>
        /// The marker holds the page ID, so a page's error is shown only once while it stays
        /// current. Any other display in between lets it show again.
        /// </summary>
        public void ShowRenderingError(WebPage page, Exception x)
        {
            string url = $"internal://RenderingError_Page_{page.ID}";
            // Nur beim ersten Mal anzeigen.
            bool needShow = _lastPreviewFilePath != url;
            if (needShow)
            {
                _lastPreviewFilePath = url;
                string html = getPagePreviewFailedHtml(page, x);
                string hotUrl = MainHost.Instance.PreviewWebServer.SetDocumentText(this, html);
                doLoad(hotUrl);
            }
        }

        /// <summary>
        /// The start page template with the current selection's placeholders filled. It is built
        /// anew on each read.
        /// </summary>
        private string startPageHtmlCode => PlaceholderReplacer.ReplaceHtmlPlaceholders(_selectionInfo, PreviewResources.PreviewStartPage);

        /// <summary>
        /// Skips the work during design mode, during app exit, or when the UI update controller
        /// filters the request out. Otherwise it updates this control and passes the same
        /// information on to the main form.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                var mainFormTemp = MainHost.Instance?.ApplicationContext?.MainForm;
                if (mainFormTemp != null)
                {
                    var mainForm = (MainForm) mainFormTemp;
                    mainForm.DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// Forgets all preview state and blanks the browser. The next ShowFile then compares
        /// against an empty path and refreshes.
        /// </summary>
        public void Clear()
        {
            ResetStates();
            doLoad("about:blank");
        }

        /// <summary>
        /// Also clears _isDuringFillPage, which releases the ShowFile guard.
        /// </summary>
        private void ResetStates()
        {
            _needFollowLinksIntoTree = true;
            _isDuringFillPage = false;
            _lastPreviewFilePath = string.Empty;
            _lastPreviewHttpUrl = string.Empty;
            IsDomReady = false;
            DidLoad = false;
        }

        #endregion

        #region Ereignishandler

        /// <summary>
        /// Marks the browser ready. With the multi-threaded loop, a background task then polls
        /// every 10 ms until the renderer child window exists and installs the interceptor on it.
        /// Last, if dev tools were open when the form last closed, they are reopened
        /// asynchronously.
        /// </summary>
        private void OnIsBrowserInitializedChanged(object sender, EventArgs args)
        {
            _isBrowserInitialized = true;
            if (_multiThreadedMessageLoopEnabled)
            {
                Task.Run(() => {
                    try
                    {
                        while (true)
                        {
                            // The loop has no timeout and runs until a handle is found. Any
                            // exception ends it without a log entry.
                            if (ChromeWidgetHandleFinder.TryFindHandle(_browserHandle, out nint chromeWidgetRendererDx11HandleNative))
                            {
                                _messageInterceptor = new ChromeWidgetMessageInterceptor(Browser, chromeWidgetRendererDx11HandleNative, message => {
                                    if (message.Msg == 33) // WM_MOUSEACTIVATE
                                    {
                                        var form = MainHost.Instance.ApplicationContext.MainForm as MainForm;
                                        if (form != null)
                                        {
                                            // Marshals to the main form before touching its ribbon
                                            // menus.
                                            FormHelper.SyncOrAsyncInvoke(form, AsyncMode.Asynchronous, () => form.CloseRibbonMenus());
                                        }
                                    }
                                });
                                break;
                            }
                            Thread.Sleep(10);
                        }
                    }
                    catch
                    {
                    }
                });
            }
            // Reads the flag saved by the Closing handler from checkBindDevTools.
            bool showDevTools = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("devTools.visible.MainWindow"));
            if (showDevTools)
            {
                FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Asynchronous, () => {
                    DevToolsUIController.ShowDeveloperTools(Browser, MainFormDevToolsKey);
                });
            }
        }

        /// <summary>
        /// Returns true when this control handled the navigation, and null to leave the decision to
        /// the caller. App command URLs go to webBrowser_AppCommand; otherwise the tree sync result
        /// decides.
        /// </summary>
        internal bool? OnBeforeBrowse(IFrame frame, IRequest request)
        {
            if (MainAppCommandCentral.CheckDoHandleAppCommand(request.Url, webBrowser_AppCommand))
                return true;
            // The comparison with false makes a missing frame count as not inside a frame.
            if (CheckOnStartNavigate(request.Url, frame?.Name, frame?.IsMain == false, frame?.Parent != null, frame?.Parent?.Name))
                return true;
            return null;
        }

        /// <summary>
        /// Returns true only when a page-mode navigation matched an internal page and selected it
        /// in the tree. Outside links may be followed into the tree, but they still return false.
        /// App, dev tools and extension URLs are ignored, and so is every navigation while the
        /// control is hidden.
        /// </summary>
        public bool CheckOnStartNavigate(string url, string frame, bool isInsideFrame, bool hasParentFrame, string parentFrame)
        {
            LogCentral.Current.Info($"Check on start navigate with URL '{url}'.");
            bool result = false;
            if (Visible && !url.StartsWith("app:") && !url.StartsWith("chrome-devtools:") && !url.StartsWith("chrome-extension:"))
            {
                var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
                LogCentral.Current.Info($"Before async on start navigate with URL '{url}'.");
                // The tree sync runs on the main form's UI thread and is waited for, as its result
                // decides the navigation. The callback here runs on a CEF thread and the tree must
                // only be changed on the UI thread.
                FormHelper.SyncOrAsyncInvoke(
                    form,
                    AsyncMode.Synchronous,
                    () => {
                        LogCentral.Current.Info($"Inside async on start navigate with URL '{url}'.");
                        ExtendedPageTreeSelectionInformation info = _selectionInfo;
                        if (info != null && info.SelectionMode == TreeSelectionMode.Page)
                        {
                            if (trySynchronizePageTreeToInternalUrl(new Uri(url), frame, PageSelectSource.OnNavigatingHandler))
                            {
                                result = true;
                            }
                            else
                            {
                                syncPageTreeToExternalUrl(new Uri(url), frame, isInsideFrame, hasParentFrame, parentFrame);
                            }
                            // Re-enables link following after every page-mode navigation,
                            // including the one that ShowFile started with following switched off.
                            _needFollowLinksIntoTree = true;
                        }
                    }
                );
            }
            return result;
        }

        private void OnBrowserHandleCreated(object sender, EventArgs e)
        {
            // The sender is the browser control; its handle is needed for the renderer window
            // search.
            _browserHandle = ((ChromiumWebBrowser) sender).Handle;
        }

        private void OnLoadError(object sender, LoadErrorEventArgs args)
        {
            LogCentral.Current.Warn($"[CEF] Browser load error: „{args.ErrorText}“ ({args.ErrorCode}), failed URL: „{args.FailedUrl}“.");
        }

        private void OnBrowserConsoleMessage(object sender, ConsoleMessageEventArgs args)
        {
            LogCentral.Current.Info($"[CEF] Browser console message: „{args.Message}“, line {args.Line}, source „{args.Source}“.");

        }

        public string StatusText { get; private set; }

        /// <summary>
        /// Stores the raw text in StatusText. Outside exit it logs the text with single ampersands
        /// doubled: "a &amp; b" becomes "a &amp;&amp; b", and "a &amp;&amp; b" first collapses to
        /// "a &amp; b" and then ends as "a &amp;&amp; b" again.
        /// </summary>
        private void OnBrowserStatusMessage(object sender, StatusMessageEventArgs args)
        {
            StatusText = args.Value;
            if (!MainHost.Instance.IsExiting)
            {
                string msg = args.Value;
                if (!string.IsNullOrEmpty(msg))
                {
                    msg = msg.Replace("&&", "&");
                    msg = msg.Replace("&", "&&");
                }
                LogCentral.Current.Info($"Browser status message: '{msg}'.");
            }
        }

        internal CefPreviewActionsController ActionsController { get; }

        private void OnLoadingStateChanged(object sender, LoadingStateChangedEventArgs args)
        {
            LogCentral.Current.Info($"[CEF] Loading state changed. Is loading: „{args.IsLoading}“.");
            // Only the end of a load triggers work.
            if (!args.IsLoading)
            {
                HideLoadingPanel();
                // Resets the double-call protector once per finished load.
                _protector.Clear();
                DidLoad = true;
                ActionsController.NotifyDidLoad();
            }
        }

        private void OnBrowserTitleChanged(object sender, TitleChangedEventArgs args)
        {
            LogCentral.Current.Info($"[CEF] Browser title changed: „{args.Title}“.");
        }

        private void OnBrowserAddressChanged(object sender, AddressChangedEventArgs args)
        {
            LogCentral.Current.Info($"[CEF] Browser address changed: „{args.Address}“.");
        }
        #endregion

        #region AppCommands

        /// <summary>
        /// Dispatches a page-script command by its Cmd parameter, either to a new controller for
        /// that action or to the actions controller. The event is marked handled at the start and
        /// unmarked only for unknown commands. During exit, or when the protector rejects a repeat,
        /// the command is swallowed but stays handled. The Context parameter accepts only
        /// "article", except for EditPageValues, which also accepts "page"; any other context
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal void webBrowser_AppCommand(AppCommandEventArgs e)
        {
            e.Handled = true;
            if (!MainHost.Instance.IsExiting)
            {
                // Anti-Mehrfachaufruf.
                bool doCall = _protector.CheckAllow(e);
                if (doCall)
                {
                    string command = e.CommandParameters["Cmd"];
                    // The controllers get this control as their owner.
                    PreviewInlineEditingCefUserControl form = this;
                    switch (command)
                    {
                        case "AddArticle":
                        case "AfterAreaAddArticle":
                            // Both command names share one path, and the parser reads the whole
                            // parameter set.
                            new PreviewArticleAddController(form).AddArticle(PreviewArticleAddController.Parse(e.CommandParameters));
                            break;
                        case "CopyArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewArticleCopyController(form).CopyArticle(articleID);
                            break;
                        }
                        case "CutArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewArticleCutController(form).CutArticle(articleID);
                            break;
                        }
                        case "PasteArticle":
                            new PreviewArticlePasteController(form).PasteArticle(PreviewArticleAddController.Parse(e.CommandParameters));
                            break;
                        case "DeleteArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewArticleDeleteController(form).DeleteArticle(articleID);
                            break;
                        }
                        case "CopyParagraph":
                            new PreviewParagraphCopyController(form).CopyParagraph(PreviewParagraphAddController.Parse(e.CommandParameters));
                            break;
                        case "CutParagraph":
                            new PreviewParagraphCutController(form).CutParagraph(PreviewParagraphAddController.Parse(e.CommandParameters));
                            break;
                        case "PasteParagraph":
                            new PreviewParagraphPasteController(form).PasteParagraph(PreviewParagraphAddController.Parse(e.CommandParameters));
                            break;
                        case "EditParagraph":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            if (e.CommandParameters["Context"] == "article")
                            {
                                new PreviewParagraphEditController(form).EditParagraphForArticle(id);
                            }
                            else throw new ArgumentOutOfRangeException();
                            break;
                        }
                        case "EditParagraphColumn":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            if (e.CommandParameters["Context"] == "article")
                            {
                                new PreviewParagraphColumnEditController(form).EditParagraphColumnForArticle(id);
                            }
                            else throw new ArgumentOutOfRangeException();
                            break;
                        }
                        case "DeleteParagraphColumn":
                        {
                            int articleParagraphColumnID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewParagraphColumnDeleteController(form).DeleteParagraphColumn(articleParagraphColumnID);
                            break;
                        }
                        case "ShowSymlinks":// Aus Verweisdatei-Vorschau aufrufen.
                            new PreviewSymlinkShowController(form).ShowSymlinks(PreviewSymlinkShowController.Parse(e.CommandParameters));
                            break;
                        case "ShowSymlinkOriginal":// Aus Verweisdatei-Vorschau aufrufen.
                            new PreviewSymlinkGotoController(form).GotoSymlinkOriginal(PreviewSymlinkGotoController.Parse(e.CommandParameters));
                            break;
                        case "DeleteParagraph":
                        {
                            int articleParagraphID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewParagraphDeleteController(form).DeleteParagraph(articleParagraphID);
                            break;
                        }
                        case "ToggleArticleActiveState":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewArticleActivateController(form).ToggleArticleActiveState(articleID);
                            break;
                        }
                        case "CopyContainer":
                            new PreviewContainerCopyController(form).CopyContainer(PreviewContainerAddController.Parse(e.CommandParameters));
                            break;
                        case "CutContainer":
                            new PreviewContainerCutController(form).CutContainer(PreviewContainerAddController.Parse(e.CommandParameters));
                            break;
                        case "PasteContainer":
                            new PreviewContainerPasteController(form).PasteContainer(PreviewContainerAddController.Parse(e.CommandParameters));
                            break;
                        case "EditContainer":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            if (e.CommandParameters["Context"] == "article")
                            {
                                new PreviewContainerEditController(form).EditContainerForArticle(id);
                            }
                            else throw new ArgumentOutOfRangeException();
                            break;
                        }
                        case "DeleteContainer":
                        {
                            int containerID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            new PreviewContainerDeleteController(form).DeleteContainer(containerID);
                            break;
                        }
                        case "EditPageValues":
                            switch (e.CommandParameters["Context"])
                            {
                                case "article":
                                {
                                    int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                                    new PreviewPageEditController(form).EditPageValuesForArticle(id);
                                    break;
                                }
                                case "page":
                                {
                                    int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                                    new PreviewPageEditController(form).EditPageValuesForPage(id);
                                    break;
                                }
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            break;
                        case "EditPageTitle":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            ActionsController.ExecuteCommandEditPageTitle(id);
                            break;
                        }
                        case "ContextMenuPage":
                        {
                            // Resets the context menu article ID before the page menu opens.
                            ActionsController.InlineEditingContextMenuArticleID = 0;
                            Point point = MousePosition;
                            // The flag brackets ShowPopup so BeforePopup lets the menu open even
                            // while context changes are blocked. It is cleared both here and in
                            // BeforePopup.
                            _wantContextMenu = true;
                            pagePopupMenu.ShowPopup(point);
                            _wantContextMenu = false;
                            break;
                        }
                        case "EditAttribute":
                        {
                            string name = e.CommandParameters["Name"];
                            int pageID = ConvertHelper.ToInt32(e.CommandParameters["PageID"]);
                            ActionsController.ExecuteCommandEditAttribute(name, pageID);
                            break;
                        }
                        case "EditArticle":
                        {
                            // The ID parameter is read as an article type index, and elementId as
                            // a 64-bit element ID.
                            int articleTypeIndex = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            long elementID = ConvertHelper.ToInt64(e.CommandParameters["elementId"]);
                            ActionsController.ExecuteCommandEditArticle(articleTypeIndex, elementID);
                            break;
                        }
                        case "EditWebProjectTitle":
                            new EditProjectController(form).EditWebProjectTitle();
                            break;
                        case "EditWebProjectLogoImage":
                            ActionsController.ExecuteCommandEditWebProjectLayoutLogoImage("logo");
                            break;
                        case "EditWebProjectLayoutLogoImage":
                        {
                            string logoImageID = e.CommandParameters["UniqueID"];
                            ActionsController.ExecuteCommandEditWebProjectLayoutLogoImage(logoImageID);
                            break;
                        }
                        case "EditShopArticle":
                        {
                            int elementID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            ActionsController.ExecuteCommandEditShopArticle(elementID);
                            break;
                        }
                        case "EditBreadcrumb":
                            new PreviewPageEditVariousController(form).EditBreadCrumb();
                            break;
                        case "EditSearchField":
                            new PreviewPageEditVariousController(form).EditSearchField();
                            break;
                        case "EditFreewareLink":
                            new PreviewPageEditVariousController(form).EditFreewareLink();
                            break;
                        case "EditExtraMenu":
                            new PreviewPageEditVariousController(form).EditExtraMenu();
                            break;
                        default:
                            e.Handled = false;
                            break;
                    }
                }
            }
        }
        #endregion

        #region UI Events

        /// <summary>
        /// A plain click asks the page script to reopen the focused frame's URL, or the main
        /// frame's when no frame has focus, with reason Reload. With Control held, the browser
        /// reloads and ignores the cache. Nothing happens before initialization.
        /// </summary>
        private void buttonRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_isBrowserInitialized)
            {
                // Only the Control key is tested.
                bool controlAlt = ModifierKeys.HasFlag(Keys.Control);
                if (controlAlt)
                {
                    Browser.GetBrowser().Reload(ignoreCache: true);
                }
                else
                {
                    IFrame frame = Browser.GetFocusedFrame();
                    string url = frame == null ? Browser.GetBrowser().MainFrame.Url : frame.Url;
                    PreviewJavaScriptCaller.NotifyInlineEditingScript("openContentUrl", JsonConvert.SerializeObject(new { url, reason = "Reload" }));
                }
            }
        }

        /// <summary>
        /// With Control held, properties are shown for the main frame URL. Otherwise they are shown
        /// for the focused frame, or for the main frame when no frame has focus.
        /// </summary>
        private void buttonProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_isBrowserInitialized)
            {
                string url;
                bool controlAlt = ModifierKeys.HasFlag(Keys.Control);
                if (controlAlt)
                {
                    url = Browser.GetBrowser().MainFrame.Url;
                }
                else
                {
                    IFrame frame = Browser.GetFocusedFrame();
                    url = frame == null ? Browser.GetBrowser().MainFrame.Url : frame.Url;
                }
                ActionsController.ExecuteCommandHtmlPageProperties(url);
            }
        }

        /// <summary>
        /// With Control held, the whole page source is shown. Otherwise the focused frame's source
        /// is shown, or the page's when no frame has focus.
        /// </summary>
        private void buttonViewSource_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_isBrowserInitialized)
            {
                bool controlAlt = ModifierKeys.HasFlag(Keys.Control);
                if (controlAlt)
                {
                    Browser.ViewSource();
                }
                else
                {
                    IFrame frame = Browser.GetFocusedFrame();
                    if (frame == null)
                    {
                        Browser.ViewSource();
                    }
                    else
                    {
                        frame.ViewSource();
                    }
                }
            }
        }

        #endregion

        #region Console and Developer Tools

        /// <summary>
        /// Does nothing before initialization; callers can test CanExecuteShowDevTools first.
        /// </summary>
        public void ShowDevTools()
        {
            if (_isBrowserInitialized)
            {
                DevToolsUIController.ShowDeveloperTools(Browser, MainFormDevToolsKey);
            }
        }

        #endregion

        #region Institution

        /// <summary>
        /// Ignored until the browser is initialized. The wait flag is passed on to the actions
        /// controller unchanged.
        /// </summary>
        internal void SelectElementByID(SelectInfo selectInfo, bool waitForDomReadyNotify)
        {
            if (_isBrowserInitialized)
            {
                ActionsController.ExecuteCommandSelectElement(selectInfo, waitForDomReadyNotify);
            }
        }

        /// <summary>
        /// Cancels the popup when the main form forbids context changes, unless the ContextMenuPage
        /// command opened it on purpose. The flag is reset after every check, so it allows a single
        /// popup.
        /// </summary>
        private void pagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            bool changeAllowed = ((MainForm) MainHost.Instance.ApplicationContext.MainForm).UIContextChangePreventer.ChangeAllowed;
            if (!_wantContextMenu && !changeAllowed)
            {
                e.Cancel = true;
            }
            _wantContextMenu = false;
        }
        #endregion

        #region Windows forms designer
        /// <summary>
        /// Disposes the designer components, such as the bar manager and the popup menu. Child
        /// controls, including the browser, are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the loading panel, the bar manager with three buttons, and the page
        /// popup. At run time the constructor replaces the panel's white background with the skin
        /// colour.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            firstTimeLoadingPanel = new Panel();
            label4 = new MyLabelControl();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
            buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            buttonViewSource = new DevExpress.XtraBars.BarButtonItem();
            pagePopupMenu = new MyPopupMenu(components);
            firstTimeLoadingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pagePopupMenu).BeginInit();
            SuspendLayout();
            // 
            // firstTimeLoadingPanel
            // 
            firstTimeLoadingPanel.Anchor = AnchorStyles.None;
            firstTimeLoadingPanel.BackColor = Color.White;
            firstTimeLoadingPanel.Controls.Add(label4);
            firstTimeLoadingPanel.Location = new Point(76, 51);
            firstTimeLoadingPanel.Name = "firstTimeLoadingPanel";
            firstTimeLoadingPanel.Padding = new Padding(9);
            firstTimeLoadingPanel.Size = new Size(200, 100);
            firstTimeLoadingPanel.TabIndex = 6;
            // 
            // label4
            // 
            label4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            label4.Appearance.Options.UseFont = true;
            label4.Appearance.Options.UseForeColor = true;
            label4.Appearance.Options.UseTextOptions = true;
            label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            label4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            label4.Dock = DockStyle.Fill;
            label4.IsGrayed = false;
            label4.Location = new Point(9, 9);
            label4.Name = "label4";
            label4.Size = new Size(182, 82);
            label4.TabIndex = 2;
            label4.Text = "Wird geladen…";
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonRefresh, buttonProperties, buttonViewSource });
            barManager.MaxItemId = 36;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(362, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 204);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(362, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 204);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(362, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 204);
            // 
            // buttonRefresh
            // 
            buttonRefresh.Caption = "Aktualisieren";
            buttonRefresh.Id = 32;
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.ItemClick += buttonRefresh_ItemClick;
            // 
            // buttonProperties
            // 
            buttonProperties.Caption = "URL";
            buttonProperties.Id = 33;
            buttonProperties.Name = "buttonProperties";
            buttonProperties.ItemClick += buttonProperties_ItemClick;
            // 
            // buttonViewSource
            // 
            buttonViewSource.Caption = "Quelltext";
            buttonViewSource.Id = 34;
            buttonViewSource.Name = "buttonViewSource";
            buttonViewSource.ItemClick += buttonViewSource_ItemClick;
            // 
            // pagePopupMenu
            // 
            pagePopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(buttonRefresh), new LinkPersistInfo(buttonProperties), new LinkPersistInfo(buttonViewSource, true) });
            pagePopupMenu.Manager = barManager;
            pagePopupMenu.Name = "pagePopupMenu";
            pagePopupMenu.BeforePopup += pagePopupMenu_BeforePopup;
            // 
            // PreviewInlineEditingCefUserControl
            // 
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(firstTimeLoadingPanel);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "PreviewInlineEditingCefUserControl";
            Size = new Size(362, 204);
            firstTimeLoadingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)pagePopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
