/*
 * Bridges a queued build/publish operation to the host that displays its progress. Initialize
 * stores the host; the client's Run then creates a NonVisualBuildPublishPerformer, hands it this
 * object and calls the subclass's Run. Every host member here forwards to the stored host, so this
 * object can stand in as the host, and the notify members also fire the before and after
 * callbacks. Initialize must come before Run or any host member, and Run before CancelProcessing,
 * because both fields start null and are used without checks.
 */
using System;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Properties;
using NorvoFen.Runtime.BackendRuntime.NonVisualPerforming;
using BeforeBuildPublishAction = NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase.BeforeBuildPublishAction;
using AfterBuildPublishAction = NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase.AfterBuildPublishAction;

namespace NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations
{
    public abstract class BuildPublishOperationItemBase : INonVisualBuildPublishPerformerClient, INonVisualBuildPublishPerformerHost
    {
        /// <summary>
        /// Set only by Initialize and read by every forwarding member, so any host call made before
        /// Initialize throws NullReferenceException.
        /// </summary>
        private INonVisualBuildPublishPerformerHost _performerHost;

        /// <summary>
        /// Called by the client's Run after Performer has been created, so subclasses can use
        /// Performer and PerformerHost from their first line.
        /// </summary>
        protected abstract void Run();

        protected INonVisualBuildPublishPerformerHost PerformerHost
        {
            get { return _performerHost; }
        }

        private NonVisualBuildPublishPerformer _performer;

        protected NonVisualBuildPublishPerformer Performer
        {
            get { return _performer; }
        }

        #region Implementation of INonVisualBuildPublishPerformerClient

        void INonVisualBuildPublishPerformerClient.Initialize(INonVisualBuildPublishPerformerHost performerHost)
        {
            _performerHost = performerHost;
        }

        void INonVisualBuildPublishPerformerClient.Run()
        {
            // A new performer is created on each Run and given this object rather than the outer
            // host, so whatever it reports through this object passes through the callback logic
            // below before reaching the real host.
            _performer = new NonVisualBuildPublishPerformer(this);

            Run();
        }

        void INonVisualBuildPublishPerformerClient.CancelProcessing(TimeSpan waitTime)
        {
            // The performer exists only after Run, so cancelling earlier throws
            // NullReferenceException.
            _performer.CancelProcessing(waitTime);
        }

        #endregion

        #region Implementation of INonVisualBuildPublishPerformerHost

        string INonVisualBuildPublishPerformerHost.ProgressText
        {
            get { return _performerHost.ProgressText; }
            set { _performerHost.ProgressText = value; }
        }

        int INonVisualBuildPublishPerformerHost.ProgressValue
        {
            get { return _performerHost.ProgressValue; }
            set { _performerHost.ProgressValue = value; }
        }

        int INonVisualBuildPublishPerformerHost.ProgressMaximum
        {
            get { return _performerHost.ProgressMaximum; }
            set { _performerHost.ProgressMaximum = value; }
        }

        int INonVisualBuildPublishPerformerHost.ProgressMinimum
        {
            get { return _performerHost.ProgressMinimum; }
            set { _performerHost.ProgressMinimum = value; }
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

        /// <summary>
        /// Writes the body of the log to the log file.
        /// </summary>
        void INonVisualBuildPublishPerformerHost.WriteLogToFile()
        {
            _performerHost.WriteLogToFile();
        }
        bool INonVisualBuildPublishPerformerHost.WantLogAutoBreak
        {
            get { return _performerHost.WantLogAutoBreak; }
            set { _performerHost.WantLogAutoBreak = value; }
        }

        public BeforeBuildPublishAction ActionBeforeStart { get; set; }

        public AfterBuildPublishAction ActionAfterFinished { get; set; }

        void INonVisualBuildPublishPerformerHost.PerformUpdateUI(object userState)
        {
            _performerHost.PerformUpdateUI(userState);
        }

        /// <summary>
        /// Unlike its siblings this member is public; the host is notified before ActionBeforeStart
        /// runs, the reverse of the finish notifications below, where the callback runs first.
        /// </summary>
        public void NotifyStarted()
        {
            _performerHost.NotifyStarted();

            if (ActionBeforeStart != null)
                ActionBeforeStart();
        }

        void INonVisualBuildPublishPerformerHost.NotifySuccessfullyFinished(bool closeWindowImmediately)
        {
            // A null argument is how the callback learns of success; BuildPublishCentral's
            // callbacks show their success alerts only when the error is null.
            if (ActionAfterFinished != null)
                ActionAfterFinished(null);

            _performerHost.NotifySuccessfullyFinished(closeWindowImmediately);
        }

        void INonVisualBuildPublishPerformerHost.NotifyUserCancelled()
        {
            if (ActionAfterFinished != null)
            {
                // Cancellation reaches the callback as a new Exception carrying a resource
                // message, so callers treat a cancel like a failure, while the host still gets its
                // dedicated NotifyUserCancelled.
                Exception exception = new Exception(Resources.BuildPublishOperationItemBase_NotifyUserCancelled_User_cancelled);
                ActionAfterFinished(exception);
            }

            _performerHost.NotifyUserCancelled();
        }

        void INonVisualBuildPublishPerformerHost.NotifyError(Exception error)
        {
            // The same exception goes to both the callback and the host, callback first.
            if (ActionAfterFinished != null)
                ActionAfterFinished(error);

            _performerHost.NotifyError(error);
        }
        #endregion
    }
}
