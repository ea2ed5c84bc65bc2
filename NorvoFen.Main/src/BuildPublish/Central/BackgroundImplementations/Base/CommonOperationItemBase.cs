/*
 * Adapts a queued background operation to the build/publish performer. The performer calls
 * Initialize with its host, then Run, and possibly CancelProcessing, through the client interface.
 * Derived items report progress, log lines and their outcome through the host interface, and this
 * class forwards those calls to the stored host. Run brackets the derived work with start and
 * success notifications, unless the item reports those itself, and turns any exception into an
 * error notification. Each outcome notification goes to the host first and then invokes
 * ActionAfterFinished, so the caller hears of success, cancellation or failure after the performer
 * does.
 */
using System;
using EltaTor.Logging;
using NorvoFen.Main.App;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.BuildPublish.Central.BackgroundImplementations.Base
{
    public abstract class CommonOperationItemBase : INonVisualBuildPublishPerformerClient, INonVisualBuildPublishPerformerHost, IDisposable
    {

        /// <summary>
        /// Invoked by NotifyStarted right after the host has been told. The getter is private, so
        /// only this class reads it.
        /// </summary>
        public Action ActionBeforeStart { private get; set; }
        /// <summary>
        /// Receives null on success, a ZpMainException carrying the reason on user cancellation,
        /// and the original exception on error.
        /// </summary>
        public Action<Exception> ActionAfterFinished { private get; set; }
        /// <summary>
        /// Set only by Initialize. Every forwarding member below dereferences it, so Initialize has
        /// to come before Run or any progress, log or notify call.
        /// </summary>
        private INonVisualBuildPublishPerformerHost _performerHost;

        void INonVisualBuildPublishPerformerClient.Initialize(INonVisualBuildPublishPerformerHost performerHost)
        {
            _performerHost = performerHost;
        }

        protected abstract void Run();

        /// <summary>Whether the work goes on after Run has returned and reports its start and end itself (a build or publish in its performer).</summary>
        protected virtual bool FinishesAfterRun => false;
        protected abstract void NotifyWantCancel(string reason);

        string INonVisualBuildPublishPerformerClient.GetUniqueContentID() => GetUniqueContentID();

        protected abstract string GetUniqueContentID();

        bool INonVisualBuildPublishPerformerClient.AllowDuplicatesInQueue => AllowDuplicatesInQueue;

        protected abstract bool AllowDuplicatesInQueue { get; }

        void INonVisualBuildPublishPerformerClient.Run()
        {
            try
            {
                // Where a performer goes on after Run, it reports its start and end to this item itself.
                if (!FinishesAfterRun) this.NotifyStarted();
                this.Run();
                if (!FinishesAfterRun) ((INonVisualBuildPublishPerformerHost)this).NotifySuccessfullyFinished(null);
            }
            catch (Exception exception)
            {
                // Exceptions from the derived Run, from NotifyStarted and its ActionBeforeStart,
                // or from the success notification all land here. They are logged as a warning and
                // reported as an error, so the performer gets an outcome instead of an unhandled
                // exception.
                LogCentral.Current.Warn(exception);
                ((INonVisualBuildPublishPerformerHost)this).NotifyError(exception);
            }
        }

        /// <summary>
        /// The wait time is not passed on; the derived item gets only the reason and decides itself
        /// how to stop.
        /// </summary>
        void INonVisualBuildPublishPerformerClient.CancelProcessing(TimeSpan waitTime, string reason)
        {
            this.NotifyWantCancel(reason);
        }

        string INonVisualBuildPublishPerformerHost.ProgressText { set => _performerHost.ProgressText = value; }
        int INonVisualBuildPublishPerformerHost.ProgressValue { set => _performerHost.ProgressValue = value; }

        /// <summary>
        /// Minimum and maximum can be read as well as written, unlike text and value, so an item
        /// can scale its progress to the host's range.
        /// </summary>
        int INonVisualBuildPublishPerformerHost.ProgressMaximum { get => _performerHost.ProgressMaximum; set => _performerHost.ProgressMaximum = value; }
        int INonVisualBuildPublishPerformerHost.ProgressMinimum { get => _performerHost.ProgressMinimum; set => _performerHost.ProgressMinimum = value; }

        abstract public UIDelay AllowProgressUIDelayed { get; }

        void INonVisualBuildPublishPerformerHost.NotifyUploaded(long fileSize, TimeSpan duration)
        {
            _performerHost.NotifyUploaded(fileSize, duration);
        }

        void INonVisualBuildPublishPerformerHost.LogWarning(string text)
        {
            _performerHost.LogWarning(text);
        }

        void INonVisualBuildPublishPerformerHost.Log(string text)
        {
            _performerHost.Log(text);
        }

        void INonVisualBuildPublishPerformerHost.Log(LogLevel level, string text)
        {
            _performerHost.Log(level, text);
        }

        void INonVisualBuildPublishPerformerHost.LogError(string text)
        {
            _performerHost.LogError(text);
        }

        void INonVisualBuildPublishPerformerHost.LogError(LogLevel level, string text)
        {
            _performerHost.LogError(level, text);
        }
        void INonVisualBuildPublishPerformerHost.LogWarning(LogLevel level, string text)
        {
            _performerHost.LogWarning(level, text);
        }

        string INonVisualBuildPublishPerformerHost.GetPrevLogMessage()
        {
            return _performerHost.GetPrevLogMessage();
        }

        void INonVisualBuildPublishPerformerHost.WriteLogToFile()
        {
            _performerHost.WriteLogToFile();
        }

        bool INonVisualBuildPublishPerformerHost.WantLogAutoBreak { set => _performerHost.WantLogAutoBreak = value; }
        abstract public string Reason { get; }

        void INonVisualBuildPublishPerformerHost.PerformUpdateUI()
        {
            _performerHost.PerformUpdateUI();
        }

        public void NotifyStarted()
        {
            _performerHost.NotifyStarted();
            ActionBeforeStart?.Invoke();
        }

        void INonVisualBuildPublishPerformerHost.NotifySuccessfullyFinished(bool? isLast)
        {
            checkDisposePerformer();
            _performerHost.NotifySuccessfullyFinished(isLast);
            ActionAfterFinished?.Invoke(null);
        }

        void INonVisualBuildPublishPerformerHost.NotifyUserCancelled(string reason)
        {
            checkDisposePerformer();
            _performerHost.NotifyUserCancelled(reason);
            // A null or empty reason falls back to the localized default text. For example,
            // NotifyUserCancelled("") passes an exception built from
            // Properties.Resources.UserCancelled to the callback.
            ActionAfterFinished?.Invoke(new ZpMainException(string.IsNullOrEmpty(reason) ? Properties.Resources.UserCancelled : reason));
        }

        void INonVisualBuildPublishPerformerHost.NotifyError(Exception error)
        {
            checkDisposePerformer();
            _performerHost.NotifyError(error);
            ActionAfterFinished?.Invoke(error);
        }

        private void checkDisposePerformer()
        {
        }

        ~CommonOperationItemBase()
        {
            this.doDispose();
        }

        void IDisposable.Dispose()
        {
            this.doDispose();
            // Suppressing finalization after explicit disposal keeps the finalizer from running
            // the same cleanup a second time.
            GC.SuppressFinalize(this);
        }

        private void doDispose()
        {
        }

    }

}
