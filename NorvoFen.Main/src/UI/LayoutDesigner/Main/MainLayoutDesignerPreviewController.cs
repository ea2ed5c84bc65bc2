/*
 * Drives the live preview of the layout being edited. A change to the working copy's user item
 * definitions starts a BackgroundWorker that asks a preview generator to write a preview file.
 * When the run completes, that file is handed to a local preview web server and loaded into the
 * embedded browser. Two manual-reset events let callers block until generation has ended and until
 * the browser has reported a loaded document. Initialize must run before any other member, and
 * NotifyClosing stops the worker and releases the generator and the web server.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Common;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.AreaSection.Preview;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Preview;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.UserItems;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    internal class MainLayoutDesignerPreviewController
    {
        public delegate bool IsClosingDelegate();

        public delegate void MustStoreDelegate();

        /// <summary>
        /// Reset when a run starts and set at the end of RunWorkerCompleted in the success,
        /// cancellation and error cases, so waiters are released once the worker's outcome has been
        /// handled.
        /// </summary>
        private readonly ManualResetEvent _previewGenerationFinished = new ManualResetEvent(false);
        /// <summary>
        /// Set by the browser's DocumentCompleted event, and also on cancellation or error, where
        /// no navigation follows and a waiter would otherwise run into its timeout.
        /// </summary>
        private readonly ManualResetEvent _webBrowserFinishedLoading = new ManualResetEvent(false);

        private readonly object _thisLock = new object();

        private LayoutEditorPreviewGeneratorAccurate _previewGenerator;
        private LayoutPreviewWebServer _layoutPreviewWebServer;
        private Layout _workingCopyOfLayout;

        private IsClosingDelegate _isClosing;
        private BackgroundWorker _previewGenerationBackgroundWorker;
        private ExtendedWebBrowserControl _webBrowser;

        private string _webOutputMediaFolder;

        /// <summary>
        /// Scroll offset to reapply after the next page load; 0 means nothing to restore.
        /// </summary>
        private int _scrollPosToRestore;

        #region isPreviewGenerationRunning

        /// <summary>
        /// Read under the lock because the worker field is replaced in Initialize while other
        /// threads may query it.
        /// </summary>
        private bool isPreviewGenerationRunning
        {
            get
            {
                lock (_thisLock)
                {
                    return _previewGenerationBackgroundWorker != null &&
                           _previewGenerationBackgroundWorker.IsBusy;
                }
            }
        }

        #endregion

        /// <summary>
        /// Creates the web server lazily on first access, so Initialize, NotifyClosing and the
        /// completion handler all share one instance.
        /// </summary>
        private LayoutPreviewWebServer previewWebServer
        {
            get {return _layoutPreviewWebServer ?? (_layoutPreviewWebServer = new LayoutPreviewWebServer());}
        }

        public void Initialize(Layout workingCopyOfLayout,
                               IsClosingDelegate isClosing,
                               MustStoreDelegate mustStore,
                               ExtendedWebBrowserControl webBrowser)
        {
            lock (_thisLock)
            {
                _workingCopyOfLayout = workingCopyOfLayout;

                _previewGenerationBackgroundWorker = new BackgroundWorker
                                                         {
                                                             WorkerReportsProgress = true,
                                                             WorkerSupportsCancellation = true
                                                         };
                _previewGenerationBackgroundWorker.DoWork += previewGenerationBackgroundWorker_DoWork;
                _previewGenerationBackgroundWorker.RunWorkerCompleted += previewGenerationBackgroundWorker_RunWorkerCompleted;

                // Runs before _isClosing is assigned, so its closing check sees a null callback
                // and lets the subscription and generator setup proceed.
                NotifyLayoutChanged();

                _isClosing = isClosing;
                _webBrowser = webBrowser;

                _webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;

                recreatePreviewGenerator();

                // The web output media folder is resolved once here and later passed to the web
                // server with every preview base folder.
                _webOutputMediaFolder = MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateLink.GetOutputMediaFolder(new OutputInformation(
                    RuntimeBusinessLogic.Rendering.Flavoring.OutputFlavor.Web)).FullName;

                previewWebServer.Initialize();

                // A fresh editor starts without a remembered scroll position, so the first load
                // stays at the top.
                ClearScrollPosition();

                StartBackgroundPreviewGeneration();
            }
        }

        public void NotifyLoaded()
        {
            lock (_thisLock)
            {
            }
        }

        public void NotifyClosing()
        {
            lock (_thisLock)
            {
                // The worker is cancelled and awaited before the event handler is detached and the
                // generator released, so a running preview does not use a generator that has been
                // uninitialized.
                stopBackgroundPreviewGeneration();
                waitUntilBackgroundPreviewGenerationFinished();

                _workingCopyOfLayout.UserItemDefinitions.ValueChanged -= UserItemDefinitions_ValueChanged;

                previewWebServer.Uninitialize();
                _previewGenerator.Uninitialize();
            }
        }

        public void NotifyLayoutChanged()
        {
            // checkIsClosing returns true while the editor is not closing, so this returns early
            // only during close.
            if (checkIsClosing() == false)
                return;

            lock (_thisLock)
            {
                // Removing before adding keeps exactly one subscription however often this method
                // is called, so one value change starts one regeneration.
                _workingCopyOfLayout.UserItemDefinitions.ValueChanged -= UserItemDefinitions_ValueChanged;
                _workingCopyOfLayout.UserItemDefinitions.ValueChanged += UserItemDefinitions_ValueChanged;

                recreatePreviewGenerator();
            }
        }

        /// <summary>
        /// Releases the current preview generator, if any, and builds and initializes a new one
        /// for the working copy and the page selected in the page tree. Callers hold _thisLock.
        /// </summary>
        private void recreatePreviewGenerator()
        {
            if (_previewGenerator != null)
                _previewGenerator.Uninitialize();
            _previewGenerator = new LayoutEditorPreviewGeneratorAccurate(MainHost.Current, 
                MainHost.Current.WebProject,
                MainHost.Current.ApplicationContext.MainForm.PageTreeControl.TreeView.SelectedPageID);
            _previewGenerator.Initialize(_workingCopyOfLayout);
        }

        internal void StartBackgroundPreviewGeneration()
        {
            // Any running generation is cancelled first, because RunWorkerAsync on a busy
            // BackgroundWorker throws.
            stopBackgroundPreviewGeneration();

            if (checkIsClosing() == false)
                return;

            lock (_thisLock)
            {
                // Both events are reset before the run starts so a waiter cannot pass on a signal
                // left over from the previous run.
                _previewGenerationFinished.Reset();
                _webBrowserFinishedLoading.Reset();
                _previewGenerationBackgroundWorker.RunWorkerAsync();
            }
        }

        private bool checkIsClosing()
        {
            bool isClosing;
            lock (_thisLock)
            {
                // A missing callback counts as not closing; the method returns the negation, so
                // true means work may continue.
                isClosing = _isClosing != null && _isClosing();
            }
            return isClosing == false;
        }

        public void WaitUntilBackgroundPreviewGenerationFinishedAndWebBrowserLoaded()
        {
            if (checkIsClosing() == false)
                return;

            // Generation is awaited first because navigation only begins once generation has
            // completed.
            waitUntilBackgroundPreviewGenerationFinished();
            waitUntilWebBrowserLoaded();
        }

        public void StopBackgroundPreviewGenerationAndWait()
        {
            lock (_thisLock)
            {
                stopBackgroundPreviewGeneration();
                waitUntilBackgroundPreviewGenerationFinished();
            }
        }

        private void stopBackgroundPreviewGeneration()
        {
            lock (_thisLock)
            {
                if (isPreviewGenerationRunning)
                {
                    indicateStopPreviewGeneration();
                }
            }
            // The wait happens outside the lock taken above, after cancellation has been
            // requested.
            waitUntilBackgroundPreviewGenerationFinished();
        }

        private void waitUntilBackgroundPreviewGenerationFinished()
        {
            if (isPreviewGenerationRunning)
            {
                // Skipped when no run is active, so calling this without a running worker returns
                // at once; 5000 is passed as the wait limit.
                ThreadingHelper.SafeWaitOne(_previewGenerationFinished, 5000);
            }
        }

        private void waitUntilWebBrowserLoaded()
        {
            // Waits unconditionally, relying on the event having been set by a load, a
            // cancellation or an error.
            ThreadingHelper.SafeWaitOne(_webBrowserFinishedLoading, 5000);
        }

        private void indicateStopPreviewGeneration()
        {
            if (isPreviewGenerationRunning)
            {
                // Only requests cancellation; the worker stops when DoWork or the generator polls
                // CancellationPending.
                _previewGenerationBackgroundWorker.CancelAsync();
            }
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _webBrowserFinishedLoading.Set();

            // The stored position is cleared before scrolling so later loads, such as in-page
            // navigations, do not jump back again.
            if (_scrollPosToRestore > 0)
            {
                int scrollPosToRestore = _scrollPosToRestore;
                _scrollPosToRestore = 0;
                _webBrowser.SetScrollPosition(scrollPosToRestore);
            }
        }

        private void UserItemDefinitions_ValueChanged(object sender, LayoutUserItemDefinitionValueChangedEventArgs args)
        {
            if (checkIsClosing() == false)
                return;

            // The current scroll offset is captured before regeneration so the reloaded preview
            // can return to it.
            RememberScrollPosition();

            StartBackgroundPreviewGeneration();
        }

        private void previewGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread, so the host culture is applied there before any
            // rendering.
            MainHost.Current.ApplyCulture();

            var bw = (BackgroundWorker)sender;

            // A cancellation requested before the thread began is honoured without building a
            // preview.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The generator polls this callback during its work, letting CancelAsync end a long
            // preview early.
            _previewGenerator.CreatePreview(
                new Cancelable((obj) => bw.CancellationPending ? CancelMode.Cancel : CancelMode.DontCancel));
        }

        private void previewGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // A cancelled run loads nothing, so the browser event is set here to release
                // waiters.
                if (e.Cancelled)
                {
                    _webBrowserFinishedLoading.Set();
                }
                else
                {
                    if (checkIsClosing() == false)
                        return;

                    ZlpFileInfo previewPath = _previewGenerator.PreviewFilePath;

                    previewWebServer.SetLayoutPreviewBaseFolderPath(_workingCopyOfLayout, 
                        _previewGenerator.PreviewBaseFolderPath.FullName, 
                        _webOutputMediaFolder);
                    // The preview file's path is made relative to the base folder and appended to
                    // the server's base URL; for example, a base folder of C:\p and a file
                    // C:\p\sub\a.html give the relative part sub\a.html.
                    string rel = PathHelper.GetRelativePath(
                        _previewGenerator.PreviewBaseFolderPath.FullName,
                        previewPath.FullName);
                    string url = PathHelper.CombineVirtual(previewWebServer.LayoutPreviewBaseUrl, rel);
                    // A random GUID query parameter makes each preview URL unique so the browser
                    // fetches the new file instead of a cached copy; an existing rnd parameter is
                    // kept.
                    if (url.Contains("rnd=") == false)
                        url += string.Format("?rnd={0}", Guid.NewGuid());
                    
                    // The cache is cleared for the server's core base URL as well, covering
                    // resources the page loads besides the preview file itself.
                    string clearUrl = previewWebServer.CoreBaseUrl;
                    var iecc = new IECacheClearer();
                    iecc.ClearCache(clearUrl);

                    // Navigation is marshalled to the browser control's thread, and a load still
                    // in progress is stopped before the new URL is requested.
                    FormHelper.SyncBeginInvoke(_webBrowser,
                        delegate
                            {
                                if (_webBrowser.IsBusy)
                                    _webBrowser.Stop();

                                _webBrowser.Navigate(url);
                            });
                }
            }
            else
            {
                // Cancel-operation exceptions count as normal cancellation and are neither shown
                // nor logged.
                if (ExceptionHelper.IsCancelOperationException(e.Error) == false)
                {
                    MainHost.Current.NotifyAboutException(e.Error);
                    LogCentral.Current.LogError(e.Error);
                }

                // Set on error too, so a failed run never leaves waiters blocked on a load that
                // will not happen.
                _webBrowserFinishedLoading.Set();
            }
            _previewGenerationFinished.Set();
        }

        internal void ClearScrollPosition()
        {
            _scrollPosToRestore = 0;
        }

        internal void RememberScrollPosition()
        {
            // The browser's current offset is stored and applied by DocumentCompleted after the
            // next load.
            _scrollPosToRestore = _webBrowser.GetScrollPosition();
        }
    }
}
