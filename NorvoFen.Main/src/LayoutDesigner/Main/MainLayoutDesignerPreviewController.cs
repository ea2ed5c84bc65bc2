/*
 * Drives the live preview of a layout being edited: it rebuilds a preview in a queuing background
 * worker and shows the result in an Internet Explorer browser control by navigating to a URL
 * served by the preview web server. Initialize must run first. It wires up the working-copy
 * layout, the browser and the closing callback, builds the preview generator and starts the first
 * run. Each change to the layout's user item definitions saves the scroll position and restarts
 * generation, cancelling and waiting for any run still in progress. Two manual-reset events are
 * reset at each start and set on completion or page load, so callers can wait on both.
 * NotifyClosing stops the work and releases the server and the generator.
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Preview;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
using System.Windows.Forms;
using NorvoFen.Main.Main.Previewing.PreviewControl;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBase.BackgroundThreading;
using System.ComponentModel;
using NorvoFen.RuntimeBase.ThreadPooling;
using EltaTor.Logging;
using System.Threading;
using NorvoFen.Main.Html.InternetExplorer;
using NorvoFen.CommonInterfaces;
using System.Web;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.LayoutDesigner.Main
{
    /// <summary>
    /// Controls the preview of the <see cref="MainLayoutDesigner"/>.
    /// </summary>

    internal
    class
    MainLayoutDesignerPreviewController
    {
        /// <summary>
        /// checkIsClosing returns true only when this delegate is null or answers false, so callers
        /// go ahead only while it answers false.
        /// </summary>
        public
            delegate
            bool
            IsClosingDelegate();

        public
            delegate
            void
            MustStoreDelegate();

        /// <summary>
        /// Created in Initialize. isPreviewGenerationRunning treats null as idle, so stop and wait
        /// calls made before Initialize do nothing.
        /// </summary>
        NorvoFen.RuntimeBase.BackgroundThreading.QueuingBackgroundWorkerController _previewGenerationBackgroundWorker;

        /// <summary>
        /// Set in Initialize only after NotifyLayoutChanged has run, so that first call sees the
        /// delegate from an earlier Initialize, or null on the first one.
        /// </summary>
        IsClosingDelegate _isClosing;

        NorvoFenInternetExplorerWebBrowserControl _webBrowser;

        Layout _workingCopyOfLayout;
        LayoutEditorPreviewGeneratorAccurate
            _previewGenerator;

        /// <summary>
        /// Starts unsignaled. It is reset at each start and set at the end of every completion
        /// path, whether the run succeeded, was cancelled or failed.
        /// </summary>
        readonly
            ManualResetEvent
            _previewGenerationFinished =
                new
                ManualResetEvent(false);

        /// <summary>
        /// Reset at each start. It is set by the DocumentCompleted handler, or directly on
        /// cancellation or error, when no navigation will follow.
        /// </summary>
        readonly
            ManualResetEvent
                _webBrowserFinishedLoading =
                new
                ManualResetEvent(false);

        /// <summary>
        /// Guards the fields. C# lock is reentrant on the same thread, so locked methods can call
        /// checkIsClosing and the stop helpers, which take it again.
        /// </summary>
        readonly
            object
                _thisLock =
                new
                object();

        #region Methods

        public
            void
            Initialize
            (
                Layout workingCopyOfLayout,
            IsClosingDelegate isClosing,
                MustStoreDelegate mustStore,
            NorvoFenInternetExplorerWebBrowserControl webBrowser
            )
        {
            lock
                (
                    _thisLock
                )
            {
                _workingCopyOfLayout = workingCopyOfLayout;

                _previewGenerationBackgroundWorker =
                    new
                    QueuingBackgroundWorkerController(MainHost.Current);

                // At this point the lock is already held. This subscribes the ValueChanged handler
                // and builds a generator.
                NotifyLayoutChanged();

                _isClosing = isClosing;
                _webBrowser = webBrowser;

                // The handler signals load completion and restores a saved scroll position.
                // Shutdown removes it.
                _webBrowser.DocumentCompleted +=
                    webBrowser_LoadEnd;

                // This is non-null when NotifyLayoutChanged above created one, in which case that
                // instance is uninitialized and replaced.
                if
                (
                    _previewGenerator != null
                )
                    _previewGenerator.Uninitialize();

                // The generator is tied to the page currently selected in the main form's page
                // tree, read when it is built.
                _previewGenerator =
                    new
                    LayoutEditorPreviewGeneratorAccurate
                    (
                       MainHost.Current,
                       MainHost.Current.WebProject,
                       ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectedPageID
                    );

                _previewGenerator.Initialize
                (
                    _workingCopyOfLayout
                );

                // Computed once per Initialize for the Web output flavor and handed to the web
                // server after every successful run.
                _webOutputMediaFolder =
                    MainHost
                        .Current
                            .WebProject
                                .SettingsTemplateLink
                                    .PrimaryTemplateLink
                                        .GetOutputMediaFolder
                                        (
                                            new
                                            StoreInformation(OutputFlavor.Web)
                                        )
                                            .FullName;

                // Must happen before the first run starts, because the completion callback
                // configures the server and reads its base URLs.
                previewWebServer.Initialize();

                // The first load starts from the top. A zero position is never restored.
                ClearScrollPosition();

                StartBackgroundPreviewGeneration();
            }
        }

        public
            void
            Shutdown()
        {
            // Only detaches the browser event. The worker, server and generator are released by
            // NotifyClosing.
            _webBrowser.DocumentCompleted -=
                webBrowser_LoadEnd;
        }

        public
            void
            NotifyLoaded()
        {
            lock
                (
                    _thisLock
                )
            {
            }
        }

        /// <summary>
        /// Must be called when the designer will be closed.
        /// </summary>

        public
            void
            NotifyClosing()
        {
            // Cancels the run in progress and waits for it before releasing the server and the
            // generator, so a completion callback does not run against them after they are torn
            // down.
            lock
                (
                    _thisLock
                )
            {
                stopBackgroundPreviewGeneration();

                waitUntilBackgroundPreviewGenerationFinished();

                // Without this, later definition changes would keep restarting generation.
                _workingCopyOfLayout.UserItemDefinitions.ValueChanged -=
                    UserItemDefinitions_ValueChanged;

                previewWebServer.Uninitialize();

                _previewGenerator.Uninitialize();
            }
        }

        public
            void
            NotifyLayoutChanged()
        {
            // This returns early once the closing delegate answers true.
            if
            (
                !checkIsClosing()
            )
                return;

            lock
                (
                    _thisLock
                )
            {
                // Removing before adding stops repeated calls from stacking up subscriptions to
                // the handler.
                _workingCopyOfLayout.UserItemDefinitions.ValueChanged -=
                    UserItemDefinitions_ValueChanged;

                _workingCopyOfLayout.UserItemDefinitions.ValueChanged +=
                    UserItemDefinitions_ValueChanged;

                if
                (
                    _previewGenerator != null
                )
                    _previewGenerator.Uninitialize();

                // The generator is rebuilt on every layout change, so it picks up the currently
                // selected page each time.
                _previewGenerator =
                    new
                    LayoutEditorPreviewGeneratorAccurate
                    (
                        MainHost.Current,
                        MainHost.Current.WebProject,
                        ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectedPageID
                    );

                _previewGenerator.Initialize
                (
                    _workingCopyOfLayout
                );
            }
        }

        internal
            void
            StartBackgroundPreviewGeneration()
        {
            // Cancels and waits for any earlier run before the events are reset, so that run's
            // completion cannot signal the new one.
            stopBackgroundPreviewGeneration();

            if
            (
                !checkIsClosing()
            )
                return;

            lock
                (
                 _thisLock
                )
            {
                // Both are reset under the lock before the worker starts, so any later wait blocks
                // until this run finishes.
                _previewGenerationFinished.Reset();
                _webBrowserFinishedLoading.Reset();

                // The arguments are the work, progress and completion callbacks and a final null.
                // Only the work callback and the last completion callback have bodies.
                _previewGenerationBackgroundWorker.RunWorkerAsync
                (

                    (BackgroundWorker
                            bw,
                            DoWorkEventArgs
                            e
                    ) =>
                    {
                        // Called on the worker thread before generation begins.
                        MainHost.Current.ApplyCulture();

                        if
                        (
                            bw.CancellationPending
                        )
                            return;

                        // The Cancelable polls CancellationPending, so a cancel request can stop
                        // generation partway through, not only before it starts.
                        _previewGenerator.CreatePreview
                        (
                            new
                            EltaTor.Common.IO.Cancelable
                            (

                            (object
                                    userState
                            ) =>
                            {
                                return
                                    bw.CancellationPending ?
                                        EltaTor.Common.IO.CancelMode.Cancel :
                                        EltaTor.Common.IO.CancelMode.None;
                            }

                              )
                        );
                    },

                    (BackgroundWorker
                            bw,
                            ProgressChangedEventArgs
                            e
                    ) =>
                    {
                    },

                    (BackgroundWorker
                            bw,
                            ExtendedRunWorkerCompletedEventArgs
                            e
                    ) =>
                    {
                    },

                    (BackgroundWorker
                            bw,
                            ExtendedRunWorkerCompletedEventArgs
                            e
                    ) =>
                    {
                    },

                    (BackgroundWorker
                            bw,
                            ExtendedRunWorkerCompletedEventArgs
                            e
                    ) =>
                    {
                    },

                    (BackgroundWorker
                            bw,
                            ExtendedRunWorkerCompletedEventArgs
                            e
                    ) =>
                    {
                        // An error takes priority over cancellation. Success paths signal browser
                        // loading only through navigation.
                        if
                        (
                            e.Error == null
                        )
                        {
                            // No navigation will follow, so the load event is set here to release
                            // waiters.
                            if
                            (
                                e.Cancelled
                            )
                                _webBrowserFinishedLoading.Set();
                            else
                            {
                                // If the designer is closing, neither navigation nor Set happens.
                                // waitUntilWebBrowserLoaded then returns only after its
                                // SafeWaitOne timeout.
                                if
                                (
                                    checkIsClosing()
                                )
                                {
                                    ZlpFileInfo
                                        previewFile =
                                        _previewGenerator.PreviewFilePath;

                                    // The server is pointed at this run's output folder before the
                                    // URL is built from its base URL.
                                    previewWebServer.SetLayoutPreviewBaseFolderPath
                                    (
                                        _workingCopyOfLayout,
                                        _previewGenerator.PreviewBaseFolderPath.FullName,
                                        _webOutputMediaFolder
                                    );

                                    // The preview file's path relative to the generator's base
                                    // folder is appended to the server's layout preview base URL.
                                    var
                                        previewFileRelativePath =
                                        ZlpPathHelper.GetRelativePath
                                        (
                                            _previewGenerator.PreviewBaseFolderPath.FullName,
                                            previewFile.FullName
                                        );

                                    var
                                        previewUrl =
                                            ZlpPathHelper
                                                .CombineVirtual
						(
                                                    previewWebServer.LayoutPreviewBaseUrl,
                                                    previewFileRelativePath
                                                );

                                    previewUrl =
                                        ProducerUrlHelper
                                            .AppendRandom(previewUrl);

                                    var
                                        layoutPreviewServerBaseUrl =
                                            previewWebServer.CoreBaseUrl;

                                    // Clears the Internet Explorer cache for the server's core
                                    // base URL before navigating.
                                    new IECacheClearer()
                                        .ClearCache(layoutPreviewServerBaseUrl);

                                    // Navigation must run on the browser's own thread, and this
                                    // callback is queued to it.
                                    _webBrowser.AsyncInvoke
                                    (
                                        (MethodInvoker) delegate
                                        {
                                            // A page still loading is stopped before the new
                                            // navigation starts.
                                            if
                                            (
                                                !_webBrowser.IsReady
                                            )
                                            {
                                                _webBrowser.Stop();
                                            }

                                            _webBrowser.Navigate(previewUrl);
                                        }
                                    );
                                }
                            }
                        }
                        else
                        {
                            // Operation-canceled exceptions are treated as a normal stop: they are
                            // neither shown to the user nor logged.
                            if
                            (
                                !CancelHelper.IsOperationCanceledException(e.Error)
                            )
                            {
                                MainHost.Current.NotifyAboutException
                                (
                                    e.Error,
                                    _webBrowser.FindForm()
                                );
                                LogCentral.Current.LogError(e.Error);
                            }

                            // Loading is signaled on every error so that waiters are not left
                            // blocked.
                            _webBrowserFinishedLoading.Set();
                        }

                        // Reached on every path, including closing and cancellation.
                        _previewGenerationFinished.Set();
                    },

                    null
                );
            }
        }

        bool
        checkIsClosing()
        {
            lock
                (
                    _thisLock
                )
            {
                return
                    _isClosing == null ||
                    !_isClosing();
            }
        }

        /// <summary>
        /// Waits are skipped once closing. Each wait is bounded by the SafeWaitOne timeout.
        /// </summary>
        public
            void
            WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded()
        {
            if
            (
                checkIsClosing()
            )
            {
                waitUntilBackgroundPreviewGenerationFinished();

                waitUntilWebBrowserLoaded();
            }
        }

        public
            void
            StopBackgroundPreviewGenerationAndWait()
        {
            lock
                (
                    _thisLock
                )
            {
                stopBackgroundPreviewGeneration();

                waitUntilBackgroundPreviewGenerationFinished();
            }
        }

        /// <summary>
        /// The cancel request is made under the lock. The wait that follows it is bounded by the
        /// same timeout.
        /// </summary>
        void
            stopBackgroundPreviewGeneration()
        {
            lock
                (
                        _thisLock
                )
            {
                if
                    (
                        isPreviewGenerationRunning
                )
                {
                    indicateStopPreviewGeneration();
                }
            }

            waitUntilBackgroundPreviewGenerationFinished();
        }

        /// <summary>
        /// IsBusy is read under the lock. A null worker counts as not running.
        /// </summary>
        bool
        isPreviewGenerationRunning
        {
            get
            {
                lock
                        (
                            _thisLock
                        )
                {
                    return
                        _previewGenerationBackgroundWorker != null &&
                            _previewGenerationBackgroundWorker.IsBusy;
                }
            }
        }

        /// <summary>
        /// Waits only while the worker is busy, because a run that has finished leaves the event
        /// set until the next start.
        /// </summary>
        void
            waitUntilBackgroundPreviewGenerationFinished()
        {
            if
            (
                isPreviewGenerationRunning
            )
            {
                _previewGenerationFinished.SafeWaitOne(5000);
            }
        }

        void
            waitUntilWebBrowserLoaded()
        {
            // Waits unconditionally, so if no run was started since the event was last set it
            // returns at once.
            _webBrowserFinishedLoading.SafeWaitOne(5000);
        }

        void
            indicateStopPreviewGeneration()
        {
            if
            (
                isPreviewGenerationRunning
            )
            {
                // Cancels every queued run as well as the active one.
                _previewGenerationBackgroundWorker.CancelAllAsync
                (
                    null
                );
            }
        }

        /// <summary>
        /// Signals loading first, then restores a saved scroll position once.
        /// </summary>
        void webBrowser_LoadEnd(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _webBrowserFinishedLoading.Set();
            
            if
            (
                _scrollPosToRestore > 0
            )
            {
                var
                    scrollPosToRestoreTemp =
                    _scrollPosToRestore;

                // Cleared before scrolling so that a later document load does not scroll again to
                // the same position.
                _scrollPosToRestore = 0;

                _webBrowser.SetScrollPosition
                (
                    scrollPosToRestoreTemp
                );
            }
        }

        /// <summary>
        /// The scroll position is saved before the rebuild so that the next DocumentCompleted event
        /// puts the view back where the user was.
        /// </summary>
        void UserItemDefinitions_ValueChanged(object sender, LayoutUserItemDefinitionValueChangedEventArgs args)
        {
            if
                (
                    checkIsClosing()
                )
            {
                RememberScrollPosition();
                StartBackgroundPreviewGeneration();
            }
        }

        /// <summary>
        /// Zero means nothing to restore. Only positive values are reapplied.
        /// </summary>
        int
            _scrollPosToRestore = 0;

        internal
            void
            ClearScrollPosition()
        {
            _scrollPosToRestore = 0;
        }

        internal
            void
            RememberScrollPosition()
        {
            _scrollPosToRestore =
                _webBrowser.GetScrollPosition();
        }

        LayoutPreviewWebServer
            _layoutPreviewWebServer = null;

        /// <summary>
        /// The server is created on first access, so it exists before Initialize calls Initialize
        /// on it.
        /// </summary>
        LayoutPreviewWebServer
            previewWebServer
        {
            get
            {
                if
                (
                    _layoutPreviewWebServer == null
                )
                {
                    _layoutPreviewWebServer =
                        new
                        LayoutPreviewWebServer();
                }

                return
                    _layoutPreviewWebServer;
            }
        }

        #endregion

        /// <summary>
        /// The web output media folder's full path, set in Initialize and passed to
        /// SetLayoutPreviewBaseFolderPath on every successful run.
        /// </summary>
        string
            _webOutputMediaFolder;
    }
}
