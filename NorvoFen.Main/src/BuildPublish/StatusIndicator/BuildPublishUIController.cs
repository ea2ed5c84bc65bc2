/*
 * Runs the queued background build and publish operations one at a time on a single background STA
 * thread, highest priority first, and serves as the host their performers report to.
 * EnqueueOperation inserts items under a lock and starts the thread when none is running. The
 * thread takes items from the front until the queue is empty, then clears its own reference and
 * asks the main form to refresh. Build-or-publish items run on the UI thread, and the thread then
 * waits for the performer's end report. Progress and log reports are posted asynchronously to the
 * main form's thread and passed to the progress area and the lazily created log form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.Common;
using NorvoFen.Main.BuildPublish.UserInformation;

namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    /// <summary>
    /// The queue of the background build and publish operations of the main window. The operations
    /// run one after another on a worker thread, higher priority first; this controller is their
    /// host: progress goes to the main window's progress area, the log to the protocol window that
    /// the protocol button opens.
    /// </summary>
    public sealed class BuildPublishUIController : INonVisualBuildPublishPerformerHost
    {
        /// <summary>
        /// Guards _queue, _current and _worker, which both the UI thread and the worker thread read
        /// and change.
        /// </summary>
        private readonly object _lock = new object();
        private readonly List<OperationItem> _queue = new List<OperationItem>();
        /// <summary>
        /// Reset before each operation and set by the end reports; only build-or-publish items are
        /// waited on.
        /// </summary>
        private readonly ManualResetEventSlim _performerEnded = new ManualResetEventSlim();
        private OperationItem _current;
        /// <summary>
        /// Set on enqueue and cleared by the worker itself, both under _lock, so an enqueue either
        /// finds the running thread, which will still pick up the new item, or starts a new one.
        /// </summary>
        private Thread _worker;
        private IBuildPublishProgressImplementation _progress;
        private BackgroundBuildPublishLogForm _logForm;
        private string _prevLogMessage;
        /// <summary>
        /// Kept here so the host getters return the last value set; the range starts as 0 to 100.
        /// </summary>
        private int _progressMinimum;
        private int _progressMaximum = 100;

        public bool IsIdle
        {
            get
            {
                lock (_lock) return _current == null && _queue.Count == 0;
            }
        }

        public void Initialize(BarButtonItem showProtocolButton, IBuildPublishProgressImplementation progress)
        {
            _progress = progress;
            _progress.SetCancelButtonVisible(false);
            // A user cancel does not wait for the operation to stop.
            _progress.RegisterCancelClickHandler(() => cancelCurrent(Properties.Resources.UserCancelled, TimeSpan.Zero));
            showProtocolButton.ItemClick += (s, e) => logForm.ShowIntelligent(false);
        }

        /// <summary>
        /// Queues an operation; one that does not allow duplicates is dropped while an operation
        /// with the same content ID waits in the queue.
        /// </summary>
        public void EnqueueOperation(OperationItem item)
        {
            lock (_lock)
            {
                // Only waiting items are compared; the operation already running does not count as
                // a duplicate.
                if (!item.Client.AllowDuplicatesInQueue &&
                    _queue.Any(q => q.Client.GetUniqueContentID() == item.Client.GetUniqueContentID()))
                {
                    return;
                }

                item.Client.Initialize(this);
                // The new item goes before the first item of lower priority. Example: with
                // priorities [5, 3, 1], a new item of priority 3 finds index 2 and gives [5, 3, 3,
                // 1], so equal priorities keep their arrival order; with none lower, index is -1
                // and the item is appended.
                var index = _queue.FindIndex(q => q.Priority < item.Priority);
                _queue.Insert(index < 0 ? _queue.Count : index, item);

                if (_worker == null)
                {
                    _worker = new Thread(processQueue) { IsBackground = true, Name = @"Build and publish queue" };
                    // The thread must be marked STA before Start.
                    _worker.SetApartmentState(ApartmentState.STA);
                    _worker.Start();
                }
            }
        }

        /// <summary>Empties the queue, cancels the running operation and waits until it has stopped.</summary>
        public void CancelProcessingAndWait(string reason)
        {
            Thread worker;
            lock (_lock)
            {
                // Clearing first ensures nothing else starts once the current operation ends.
                _queue.Clear();
                worker = _worker;
            }

            // The client may wait up to 30 seconds; Join then waits, without a limit, until the
            // worker leaves processQueue. The worker is captured under the lock because the thread
            // clears _worker itself.
            cancelCurrent(reason, TimeSpan.FromSeconds(30));
            worker?.Join();
        }

        private void cancelCurrent(string reason, TimeSpan waitTime)
        {
            OperationItem current;
            lock (_lock) current = _current;
            // The client is called outside the lock; when nothing runs, nothing happens.
            current?.Client.CancelProcessing(waitTime, reason);
        }

        private void processQueue()
        {
            while (true)
            {
                lock (_lock)
                {
                    if (_queue.Count == 0)
                    {
                        _current = null;
                        _worker = null;
                        // The main window's build and publish commands are enabled again now that the queue is idle.
                        onUI(() => (MainHost.Instance.ApplicationContext.MainForm as DevExpressXtraFormBase)?.PerformUpdateUI(null));
                        return;
                    }

                    // The front item has the highest priority, because of the ordered insert.
                    _current = _queue[0];
                    _queue.RemoveAt(0);
                }

                try
                {
                    // Without this reset, a set left over from the previous operation would
                    // release the wait at once.
                    _performerEnded.Reset();
                    // A build or publish starts its performer on the UI thread, where the performer's worker reports its end (and the caller's actions run);
                    // it goes on after Run has returned: the next operation waits for its end.
                    var client = _current.Client;
                    if (client is Central.BackgroundImplementations.Base.BuildOrPublishOperationItemBase)
                    {
                        // The synchronous invoke returns only after Run has returned on the UI
                        // thread.
                        MainHost.Instance.ApplicationContext.MainForm.SyncOrAsyncInvoke(AsyncMode.Synchronous, client.Run);
                        _performerEnded.Wait();
                    }
                    else client.Run();
                }
                catch (Exception x)
                {
                    // A failing operation is only logged; the loop goes on with the next item.
                    LogCentral.Current.Warn(x, @"Background build or publish operation failed.");
                }
            }
        }

        private BackgroundBuildPublishLogForm logForm
        {
            get
            {
                // A new window is made when none exists or the user closed the old one.
                if (_logForm == null || _logForm.IsDisposed)
                {
                    _logForm = new BackgroundBuildPublishLogForm();
                }
                return _logForm;
            }
        }

        private void onUI(Action action)
        {
            var mainForm = MainHost.Instance.ApplicationContext?.MainForm;
            // Without a live main form, the update is dropped.
            if (mainForm == null || mainForm.IsDisposed) return;
            mainForm.SyncOrAsyncInvoke(AsyncMode.Async, action);
        }

        private void log(LogLevel level, string text)
        {
            // The message is stored on the reporting thread, and the log form gets it later on the
            // UI thread.
            _prevLogMessage = text;
            LogCentral.Current.Info(text);
            onUI(() => logForm.LogTarget.Log(level, text));
        }

        string INonVisualBuildPublishPerformerHost.ProgressText
        {
            set
            {
                onUI(() =>
                {
                    _progress?.SetProgressLabelText(value);
                    logForm.ProgressText = value;
                });
            }
        }

        int INonVisualBuildPublishPerformerHost.ProgressValue
        {
            set { onUI(() => logForm.ProgressValue = value); }
        }

        int INonVisualBuildPublishPerformerHost.ProgressMaximum
        {
            get { return _progressMaximum; }
            set
            {
                _progressMaximum = value;
                onUI(() => logForm.ProgressMaximum = value);
            }
        }

        int INonVisualBuildPublishPerformerHost.ProgressMinimum
        {
            get { return _progressMinimum; }
            set
            {
                _progressMinimum = value;
                onUI(() => logForm.ProgressMinimum = value);
            }
        }

        bool INonVisualBuildPublishPerformerHost.WantLogAutoBreak
        {
            set { }
        }

        void INonVisualBuildPublishPerformerHost.NotifyUploaded(long fileSize, TimeSpan duration)
        {
            // Zero or negative durations are skipped, so the division below never divides by zero.
            if (duration.TotalSeconds <= 0) return;
            // Example: 2,048,000 bytes in 4 seconds gives 2048000 / 1024 / 4 = 500.0 KB/s.
            var rate = $"{fileSize / 1024.0 / duration.TotalSeconds:0.0} KB/s";
            onUI(() => logForm.SetAverageTransferRate(rate));
        }

        void INonVisualBuildPublishPerformerHost.LogWarning(string text) => log(LogLevel.Warning, text);

        void INonVisualBuildPublishPerformerHost.Log(string text) => log(LogLevel.Default, text);

        void INonVisualBuildPublishPerformerHost.Log(LogLevel level, string text) => log(level, text);

        void INonVisualBuildPublishPerformerHost.LogError(string text) => log(LogLevel.Error, text);

        void INonVisualBuildPublishPerformerHost.LogError(LogLevel level, string text) => log(level, text);

        void INonVisualBuildPublishPerformerHost.LogWarning(LogLevel level, string text) => log(level, text);

        string INonVisualBuildPublishPerformerHost.GetPrevLogMessage() => _prevLogMessage;

        void INonVisualBuildPublishPerformerHost.WriteLogToFile()
        {
        }

        void INonVisualBuildPublishPerformerHost.PerformUpdateUI()
        {
            onUI(() => logForm.PerformUpdateUI());
        }

        void INonVisualBuildPublishPerformerHost.NotifyStarted()
        {
            // Read under the lock on the reporting thread; only the cancel button change is posted
            // to the UI thread.
            var reason = currentReason;
            _progress?.OnStartedBackgroundProcessing(reason, currentDelay);
            onUI(() => _progress?.SetCancelButtonVisible(true));
        }

        void INonVisualBuildPublishPerformerHost.NotifySuccessfullyFinished(bool? isLast)
        {
            finished();
            // Only a final report releases the worker; with isLast false or null, the next
            // operation keeps waiting.
            if (isLast == true) _performerEnded.Set();
        }

        void INonVisualBuildPublishPerformerHost.NotifyUserCancelled(string reason)
        {
            log(LogLevel.Warning, reason);
            finished();
            // A cancelled operation always releases the waiting worker.
            _performerEnded.Set();
        }

        void INonVisualBuildPublishPerformerHost.NotifyError(Exception error)
        {
            log(LogLevel.Error, error.Message);
            onUI(() => logForm.NotifyError());
            // The error dialog shows on the main window's thread; its button opens the protocol window.
            onUI(() => BuildErrorBeautifyController.ShowErrorToUser(error, () => logForm.ShowIntelligent(true)));
            finished();
            // An error also releases the worker, so the queue goes on with its next item.
            _performerEnded.Set();
        }

        private void finished()
        {
            onUI(() => _progress?.SetCancelButtonVisible(false));
            _progress?.OnFinishedBackgroundProcessing(currentReason);
        }

        private string currentReason
        {
            get
            {
                // Null when nothing runs or the client is not a CommonOperationItemBase.
                lock (_lock) return (_current?.Client as Central.BackgroundImplementations.Base.CommonOperationItemBase)?.Reason;
            }
        }

        private UIDelay currentDelay
        {
            get
            {
                lock (_lock)
                {
                    // Falls back to showing the progress at once when no operation of that kind is
                    // current.
                    return (_current?.Client as Central.BackgroundImplementations.Base.CommonOperationItemBase)?.AllowProgressUIDelayed ?? UIDelay.None;
                }
            }
        }
    }
}
