/*
 * Drives the layout designer's live preview: it regenerates static preview pages on a queued
 * background worker, serves them through a local preview web server and loads the resulting URL
 * into the embedded Chromium browser. Initialize must run first; it prepares a temporary output
 * folder, wires browser events and a 500 ms delay timer, and starts a first build. Edits to the
 * working variant restart the timer, and each build first cancels and waits for the previous one.
 * Two ManualResetEventSlim flags let callers wait for generation and for browser loading, while
 * tick timestamps keep show and hide requests for the progress overlay from acting out of order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using CefSharp;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html.CefSharp;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Webserver;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBase.BackgroundThreading;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Rendering;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using EltaTor.Common;
using NorvoFen.RuntimeBase.Files;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
    public class LayoutDesignerPreviewController
    {
        #region Fields 

        /// <summary>
        /// Tick count of the latest show request; the marshalled UI callbacks compare it with
        /// _lastWantHideTimeStamp so only the newer request takes effect.
        /// </summary>
        private long _lastWantShowTimeStamp;

        private long _lastWantHideTimeStamp;

        /// <summary>
        /// Raised on each real show and lowered on each real hide; the hide callback makes the
        /// overlay invisible only when the value drops to 1 or lower.
        /// </summary>
        private int _visibleCount;

        /// <summary>
        /// Holds the overlay choice for a delayed build until startBuildTimer_Tick reads it.
        /// </summary>
        private bool _showProgressControl;

        /// <summary>
        /// Starts signaled, so waiting before any build returns at once; it is reset when a build
        /// starts and set at the end of the completion callback.
        /// </summary>
        private readonly ManualResetEventSlim _previewGenerationFinished = new ManualResetEventSlim(true);

        /// <summary>
        /// Set when the browser reports that loading has finished, and also when a build is
        /// cancelled or fails, so waiters are not held for a load that never starts.
        /// </summary>
        private readonly ManualResetEventSlim _webBrowserFinishedLoading = new ManualResetEventSlim(false);

        private LayoutEditorInformation _information;

        private LayoutPreviewWebServer _layoutPreviewWebServer;

        private QueuingBackgroundWorkerController _previewGenerationBackgroundWorker;

        private string _webOutputMediaFolder;

        private ZlpDirectoryInfo _previewOutputBaseFolderPath;

        private System.Timers.Timer _startBuildTimer;

        #endregion Fields 

        #region Properties 

        /// <summary>
        /// Created lazily on first access; Initialize triggers this through its call to Initialize
        /// on the server.
        /// </summary>
        private LayoutPreviewWebServer previewWebServer
        {
            get { return _layoutPreviewWebServer ?? (_layoutPreviewWebServer = new LayoutPreviewWebServer()); }
        }

        /// <summary>
        /// Static, so every controller in the process shares one folder name, fixed on first
        /// access.
        /// </summary>
        private static ZlpDirectoryInfo _staticPreviewOutputBaseFolderPath;

        public static ZlpDirectoryInfo PreviewOutputBaseFolderPath
        {
            get
            {
                return _staticPreviewOutputBaseFolderPath ??
                       (_staticPreviewOutputBaseFolderPath =
                        ZlpDirectoryInfo.GetTemp()
                                     .CombineDirectory(string.Format("ZP-LayoutPreview-{0}", DateTime.Now.Ticks)));
            }
        }

        #endregion Properties 

        #region "Public sub procedures" 

        internal void Initialize(LayoutEditorInformation information)
        {
            this._information = information;

            // Creates the folder if needed and empties it, so output left by an earlier preview in
            // this process is removed before the first build.
            _previewOutputBaseFolderPath = PreviewOutputBaseFolderPath.CheckCreate();
            _previewOutputBaseFolderPath.DeleteContents(true);

            // Clears the memory and SQL caches so the first preview is rendered from current
            // project data rather than cached results.
            _information.WebProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(LayoutEditorPreviewGeneratorAccurate.MemCacheClearerWidgetsPreserver);
            _information.WebProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

            _previewGenerationBackgroundWorker = new QueuingBackgroundWorkerController(MainHost.Instance);
            // Delay for edits: each delayed StartBackgroundPreviewGeneration stops and restarts
            // this timer, so a burst of edits yields one build 500 ms after the last one. Elapsed
            // is raised on a thread-pool thread, not the UI thread.
            _startBuildTimer = new System.Timers.Timer { Interval = 500 };
            _startBuildTimer.Elapsed += startBuildTimer_Tick;

            // Subscribes to value changes of the current working variant before the first build is
            // queued.
            NotifyVariantChanged();

            _information.GuiInfo.BrowserInfo.Browser.LoadingStateChanged += webBrowser_LoadingStateChanged;
            _information.GuiInfo.BrowserInfo.Browser.SizeChanged += webBrowser_SizeChanged;

            // The online-flavor media folder, resolved once here and handed to the preview web
            // server on every build.
            this._webOutputMediaFolder = _information.WebProject.SettingsOutput.GetOutputMediaFolder(new StoreInformation(OutputFlavor.Online)).FullName;

            // Must precede the first build, which calls SetLayoutPreviewBaseFolderPath and reads
            // LayoutPreviewBaseUrl on this server.
            previewWebServer.Initialize();

            ClearScrollPosition();

            StartBackgroundPreviewGeneration(true, true);

            // Builds write files into watched locations, so each build brackets its work with
            // PushIgnoreFileChanges and PopIgnoreFileChanges.
            _information.ChangesNotificationController.CheckStartWatching(_information.EditingContext.WorkingCopyOfLayout.Value);


            // Requests the overlay again once the form is on screen, synchronously where possible.
            _information.GuiInfo.OwningForm.Shown += (a, b) => { this.showProgressControl(AsyncMode.PreferInvokeSync); };
        }

        /// <summary>
        /// Runs on the worker thread during every build, for all store flavors.
        /// </summary>
        private void checkCopyAndAdjustWebFontsEtAll()
        {
            new WebFontsAfterItemStoreHandler(_information.WebProject, StoreInformation.All).CheckHandle();
        }


        /// <summary>
        /// When the online shop is enabled, copies the shop include file into the preview output
        /// with its path placeholders filled in; the build calls this before page rendering.
        /// </summary>
        private void checkCopyAndAdjustShopConfig ()
        {
            bool wantOnlineShop = new ShopSettingsController(_information.WebProject.CreateShopContext()).WantOnlineShop;
            if ( wantOnlineShop )
            {
                // get zp.inc.php from system and adjust it (e.g. LocalShopDbFilePath).
                //
                ZlpFileInfo zpIncFilePath = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.ShopFilesFolder.CombineFile("zp.inc.php");
                // If the source file is missing, nothing is written and the build continues.
                if ( zpIncFilePath.Exists )
                {
                    string content = zpIncFilePath.ReadAllText();
                    // Kept to detect whether any placeholder was present; a file without
                    // placeholders is not copied.
                    string originalContent = content;

                    ZlpFileInfo localShopDbFilePath = new ShopLocalStorageController (_information.WebProject.CreateShopContext()).GetDbFilePath();
                    content = content.Replace("{LocalShopDbFilePath}", localShopDbFilePath.FullName);

                    // Uses the preview folder of WebProjectOriginal, not of the WebProject used
                    // elsewhere in this class.
                    ZlpDirectoryInfo imagesBaseFolderPath = this._information.WebProjectOriginal.SettingsOutput.GetPreviewBaseFolder();
                    content = content.Replace("{ImagesBaseFolderPath}", imagesBaseFolderPath.FullName);


                    // Write changes to preview-folder.
                    //
                    if ( originalContent != content )
                    {
                        // Target is preview\assets\php\shop below the output base folder, keeping
                        // the source file name; the directory is created if absent.
                        ZlpFileInfo destinationFilePath = _previewOutputBaseFolderPath.CombineDirectory(@"preview\assets\php\shop").CombineFile(zpIncFilePath.Name);
                        destinationFilePath.Directory.CheckCreate();
                        destinationFilePath.WriteAllText(content);
                    }
                }
            }
        }

        private void webBrowser_SizeChanged(object sender, EventArgs e)
        {
            repositionProgressControl();
        }

        /// <summary>
        /// Cancels a running build and waits up to 5 s for it, unhooks the loading handler, then
        /// deletes the whole output folder.
        /// </summary>
        public void Shutdown()
        {
            StopBackgroundPreviewGenerationAndWait();
            _information.GuiInfo.BrowserInfo.Browser.LoadingStateChanged -= webBrowser_LoadingStateChanged;
            ZlpSafeFileOperations.SafeDeleteDirectory(_previewOutputBaseFolderPath);
        }

        public void NotifyLoaded()
        {
        }

        /// <summary>
        /// Call after the working variant has been replaced, so edits to the new variant trigger
        /// rebuilds.
        /// </summary>
        public void NotifyVariantChanged()
        {
            bindEvents();
        }

        /// <summary>
        /// Removing before adding keeps repeated calls from subscribing the handler twice; nothing
        /// is bound while the editor is closing.
        /// </summary>
        private void bindEvents()
        {
            if (!isClosing)
            {
                if (_information.EditingContext.WorkingCopyOfVariant?.Value != null)
                {
                    _information.EditingContext.WorkingCopyOfVariant.Value.ValueChanged.Remove(userItemDefinitions_ValueChanged);
                    _information.EditingContext.WorkingCopyOfVariant.Value.ValueChanged.Add(userItemDefinitions_ValueChanged, true);
                }
            }
        }

        /// <summary>
        /// Passes a method call with a JSON parameter to the script 
        /// running inside the preview browser.
        /// </summary>
        /// <param name="methodName">The name of the method.</param>
        /// <param name="jsonParameter">The JSON parameter.</param>
        public void NotifyInlineEditingScript(string methodName, string jsonParameter)
        {
            LogCentral.Current.Info("-----");
            LogCentral.Current.Info("About to notify Chromium with method „" + methodName + "“ and JSON:");
            // The JSON is logged indented by four spaces between separator lines.
            LogCentral.Current.Info(Logger.IndentText(jsonParameter, "    "));
            LogCentral.Current.Info("-----");
            
            // The call goes out only if the browser is initialized, can run JavaScript in its main
            // frame and is not showing about:blank; otherwise it is dropped without error. The
            // null-conditional chain makes any missing object count as not ready.
            if ( _information?.GuiInfo?.BrowserInfo?.IsBrowserInitialized == true &&
                 _information?.GuiInfo?.BrowserInfo?.Browser?.CanExecuteJavascriptInMainFrame == true && 
                 !"about:blank".EqualsNoCase(_information.GuiInfo.BrowserInfo.Browser?.GetBrowser()?.MainFrame?.Url) )
            { 
                // Invokes the page's global notifyFromHost function with both strings as
                // arguments, without waiting for a result.
                _information.GuiInfo.BrowserInfo.Browser?.GetBrowser()?.ExecuteScriptAsync("notifyFromHost", methodName, jsonParameter);
            }
        }

        #endregion "Public sub procedures" 

        #region "Private sub procedures - background preview generation"

        /// <summary>
        /// Stopping first makes the timer fire once per start instead of repeating every 500 ms.
        /// </summary>
        private void startBuildTimer_Tick(object sender, EventArgs e)
        {
            _startBuildTimer.Stop();
            doStartBackgroundPreviewGeneration(_showProgressControl);
        }

        /// <summary>
        /// True builds now; false stores the overlay flag and restarts the 500 ms timer. Stopping
        /// the timer first discards any pending delayed build, so edits at 0, 200 and 400 ms lead
        /// to one build at about 900 ms.
        /// </summary>
        internal void StartBackgroundPreviewGeneration (bool startImmediately, bool showProgressControl = true)
        {
            _startBuildTimer.Stop();
            if (startImmediately)
            {
                doStartBackgroundPreviewGeneration(showProgressControl);
            }
            else
            {
                _showProgressControl = showProgressControl;
                _startBuildTimer.Start();
            }
        }

        /// <summary>
        /// Cancels any running build and waits up to 5 s, then resets both events, optionally shows
        /// the overlay and queues the work with its completion callback.
        /// </summary>
        private void doStartBackgroundPreviewGeneration(bool showProgressControl = true)
        {
            StopBackgroundPreviewGenerationAndWait();

            // Checked after the wait, so a close that begins meanwhile prevents a new build.
            if (!isClosing)
            {
                _previewGenerationFinished.Reset();
                _webBrowserFinishedLoading.Reset();

                if ( showProgressControl )
                    this.showProgressControl(AsyncMode.InvokeAsync);

                // Shared by the work and completion lambdas; url is only assigned if the work runs
                // to its end.
                string url = null;
                LayoutEditorPreviewGeneratorAccurate previewGenerator = null;
                _previewGenerationBackgroundWorker.RunWorkerAsync((bw, e) =>
                {
                    MainHost.Instance.ApplyCulture();

                    // Paired with PopIgnoreFileChanges in the completion callback, which runs on
                    // every outcome.
                    _information.ChangesNotificationController.PushIgnoreFileChanges();

                    // Each check throws if cancellation was requested, ending the work early so
                    // the completion callback sees a cancelled or canceled-operation result.
                    CancelHelper.CheckThrowCancel(bw);
                    _information.WebProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(LayoutEditorPreviewGeneratorAccurate.MemCacheClearerWidgetsPreserver);
                    _information.WebProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

                    CancelHelper.CheckThrowCancel(bw);
                    // A new generator for every build; the completion callback uninitializes it.
                    previewGenerator = createPreviewGenerator();

                    // Empties the generator's folder so pages from the previous build cannot be
                    // served.
                    previewGenerator.PreviewBaseFolderPath.SafeDeleteDirectoryContents();

                    // shop: must be done before page rendering!
                    //
                    checkCopyAndAdjustShopConfig();

                    checkCopyAndAdjustWebFontsEtAll();

                    previewGenerator.CreatePreview(bw.GetCancelable());

                    CancelHelper.CheckThrowCancel(bw);

                    CancelHelper.CheckThrowCancel(bw);
                    ZlpFileInfo staticFile = previewGenerator.PreviewFilePath;
                    CancelHelper.CheckThrowCancel(bw);

                    // The server must point at the new folder before the browser requests the URL
                    // built below.
                    previewWebServer.SetLayoutPreviewBaseFolderPath(_information.WebProject,
                                                                    _information.EditingContext.WorkingCopyOfLayout.Value,
                                                                    _information.EditingContext.WorkingCopyOfVariant?.Value,
                                                                    previewGenerator.PreviewBaseFolderPath.FullName,
                                                                    _webOutputMediaFolder);

                    CancelHelper.CheckThrowCancel(bw);
                    // The generated file's path relative to the base folder is joined to the
                    // server's base URL, so the browser fetches the page through the web server
                    // rather than from disk.
                    string relativeEditPath = ZlpPathHelper.GetRelativePath(previewGenerator.PreviewBaseFolderPath.FullName, staticFile.FullName);

                    CancelHelper.CheckThrowCancel(bw);
                    url = ZlpPathHelper.CombineVirtual(previewWebServer.LayoutPreviewBaseUrl, relativeEditPath);
                    url = url.AppendRandom();

                    url = url.AppendParameter("is-inside-zp-layout-editor", "true");
                }, (bw, e) =>
                {
                }, (a, b) =>
                {
                }, (a, b) =>
                {
                }, (a, b) =>
                {
                },
                (_, e) =>
                {
                    _information.ChangesNotificationController.PopIgnoreFileChanges();

                    previewGenerator?.Uninitialize();

                    // Three outcomes: cancelled without error only releases the load event and
                    // hides the overlay; success loads the URL; an error does the same as
                    // cancellation and reports it unless it is a cancellation exception.
                    if (e.Error == null)
                    {
                        if (e.Cancelled)
                        {
                            _webBrowserFinishedLoading.Set();
                            hideProgressControl();
                        }
                        else
                        {
                            // The load is marshalled asynchronously to the browser's thread and
                            // stops any load in progress first. The load event stays reset until
                            // LoadingStateChanged reports completion.
                            if (!isClosing)
                            {
                                _information.GuiInfo.BrowserInfo.Browser.SyncOrAsyncInvoke(AsyncMode.InvokeAsync, () =>
                                {
                                    if (_information.GuiInfo.BrowserInfo.Browser.IsLoading)
                                        _information.GuiInfo.BrowserInfo.Browser.Stop();
                                    _information.GuiInfo.BrowserInfo.Browser.Load(url);
                                });
                                hideProgressControl();
                            }
                        }
                    }
                    else
                    {
                        _webBrowserFinishedLoading.Set();
                        hideProgressControl();
                        // Cancellation thrown by CheckThrowCancel arrives here as an error and is
                        // neither reported nor logged.
                        if (!e.Error.IsOperationCanceledException())
                        {
                            MainHost.Instance.NotifyAboutException(e.Error);
                            LogCentral.Current.Error(e.Error);
                        }
                    }

                    // Set last, after every branch, so waiters resume only once cleanup is done.
                    _previewGenerationFinished.Set();
                }, null, true);
            }
        }

        /// <summary>
        /// Builds a generator for the page selected in the main window's page tree, writing below
        /// the output base folder, and initializes it with the working layout and variant.
        /// </summary>
        private LayoutEditorPreviewGeneratorAccurate createPreviewGenerator()
        {
            var previewGenerator = new LayoutEditorPreviewGeneratorAccurate(MainHost.Instance,
                                                                            _information.WebProject,
                                                                            ((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectedPageID,
                                                                            _previewOutputBaseFolderPath.FullName,
                                                                            LogFileManager.ProfilerInfos);
            previewGenerator.Initialize(_information.EditingContext.WorkingCopyOfLayout, _information.EditingContext.WorkingCopyOfVariant);
            return previewGenerator;
        }

        private bool isClosing
        {
            // Reports false when no IsClosing callback was supplied.
            get { return _information.IsClosing != null && _information.IsClosing(); }
        }

        /// <summary>
        /// Waits up to 5 s for generation and then up to 5 s for loading, so at most about 10 s;
        /// does nothing while closing.
        /// </summary>
        public void WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded()
        {
            if (!isClosing)
            {
                waitUntilBackgroundPreviewGenerationFinished();
                waitUntilWebBrowserLoaded();
            }
        }

        public void StopBackgroundPreviewGenerationAndWait()
        {
            indicateStopPreviewGeneration();
            waitUntilBackgroundPreviewGenerationFinished();
        }

        private void waitUntilBackgroundPreviewGenerationFinished()
        {
            // The timeout of 5000 ms means this returns even if the build is still running.
            if ( !_previewGenerationFinished.IsSignaled () )
            { 
                _previewGenerationFinished.SafeWaitOne (5000);
            }
        }

        private void waitUntilWebBrowserLoaded()
        {
            // Returns at once if the event is already set, as it is after a cancelled or failed
            // build.
            _webBrowserFinishedLoading.SafeWaitOne(5000);
        }

        private void indicateStopPreviewGeneration()
        {
            // Only requests cancellation; the work stops at its next cancel check or inside
            // CreatePreview.
            _previewGenerationBackgroundWorker.CancelAsync();
        }

        /// <summary>
        /// When a load ends, releases waiters, hides the overlay and pops the file-change
        /// suppression.
        /// </summary>
        private void webBrowser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs args)
        {
            if (!args.IsLoading)
            {
                _webBrowserFinishedLoading.Set();
                hideProgressControl();
                _information.ChangesNotificationController.PopIgnoreFileChanges();
            }
        }

        #endregion "Private sub procedures - background preview generation"

        #region "Private sub procedures - user item definitions changes"

        private void userItemDefinitions_ValueChanged(object sender, LayoutConfigurationItemValueChangesEventArgs args)
        {
            if (!isClosing)
            {
                // Only changes whose arguments call for rendering queue a delayed build with the
                // overlay shown.
                var wantRender = args.WantRender();
                if (wantRender)
                {
                    StartBackgroundPreviewGeneration(false, true);
                }
            }
        }

        internal void ClearScrollPosition()
        {
        }

        #endregion "Private sub procedures - user item definitions changes" 

        #region ProgressControl work

        /// <summary>
        /// Centers the overlay over the browser. Example: browser at (100, 50) in the form, 800 ×
        /// 600, overlay 200 × 100 gives Left 100 + 300 = 400 and Top 50 + 250 = 300.
        /// </summary>
        private void repositionProgressControl()
        {
            var guiInfo = _information.GuiInfo;
            var progressControl = guiInfo.ProgressControl;
            var browserInfo = guiInfo.BrowserInfo;
            if (progressControl != null && browserInfo.Browser != null)
            {
                var form = browserInfo.Browser.FindForm();
                if (form != null)
                {
                    // Browser.Location is relative to its parent, so it goes to screen and then to
                    // form coordinates; the overlay is moved onto the form so it floats above the
                    // browser.
                    var point = form.PointToClient(browserInfo.Browser.Parent.PointToScreen(browserInfo.Browser.Location));

                    progressControl.Parent = form;
                    progressControl.Left = point.X + (browserInfo.Browser.Width - progressControl.Width)/2;
                    progressControl.Top = point.Y + (browserInfo.Browser.Height - progressControl.Height)/2;
                }
            }
        }

        /// <summary>
        /// Does nothing while closing or if the overlay is missing or disposed.
        /// </summary>
        private void showProgressControl(AsyncMode asyncMode = AsyncMode.InvokeAsync)
        {
            if (!isClosing && _information.GuiInfo.ProgressControl?.IsDisposed == false)
            {
                LogCentral.Current.Info("[PROGR] Show.");
                // Stamped on the calling thread; the UI callback shows only if no later hide was
                // stamped. Equal ticks satisfy neither comparison, so neither the show nor the
                // hide callback acts.
                _lastWantShowTimeStamp = DateTime.Now.Ticks;
                _information.GuiInfo.ProgressControl.SyncOrAsyncInvoke(asyncMode, () =>
                {
                    if (!isClosing && _lastWantShowTimeStamp > _lastWantHideTimeStamp)
                    {
                        _visibleCount++;
                        LogCentral.Current.Info("[PROGR] REAL Show. {0}.", _visibleCount);
                        repositionProgressControl();
                        _information.GuiInfo.ProgressControl.Visible = true;
                    }
                });
            }
        }

        private void hideProgressControl()
        {
            var _progressControl = _information.GuiInfo.ProgressControl;
            // Requires a created handle, because marshalling onto a control's thread needs one;
            // otherwise the call does nothing.
            if (_progressControl is {IsHandleCreated: true, IsDisposed: false})
            {
                LogCentral.Current.Info("[PROGR] Hide.");
                _lastWantHideTimeStamp = DateTime.Now.Ticks;
                _information.GuiInfo.ProgressControl.SyncOrAsyncInvoke(AsyncMode.InvokeAsync, () =>
                {
                    // Example: after two real shows the count is 2; the next hide lowers it to 1
                    // and hides the overlay.
                    if (_lastWantHideTimeStamp > _lastWantShowTimeStamp)
                    {
                        _visibleCount--;
                        if (_visibleCount <= 1)
                        {
                            LogCentral.Current.Info("[PROGR] REAL Hide. {0}.", _visibleCount);
                            _information.GuiInfo.ProgressControl.Visible = false;
                        }
                    }
                });
            }
        }

        #endregion

    }
}
