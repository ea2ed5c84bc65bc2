/*
 * Provides an abstract base for a single build or publish operation that sits between a host and a
 * NonVisualBuildPublishPerformer. As a client, it stores the host passed to Initialize. On Run it
 * creates a performer built with this object and then calls the subclass's Run. As a host, it
 * forwards progress, logging and UI updates to the stored host, and calls the optional
 * ActionBeforeStart and ActionAfterFinished callbacks around the start and outcome notifications.
 * Initialize must come before any forwarding member, and Run must come before CancelProcessing,
 * because each depends on the field set there.
 */
using System;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.BuildPublish.Central.BackgroundImplementations
{
    public abstract class BuildPublishOperationItemBase : INonVisualBuildPublishPerformerClient, INonVisualBuildPublishPerformerHost
    {
        #region Private Fields

        /// <summary>
        /// A new performer is created on every client Run and is built with this object.
        /// </summary>
        private NonVisualBuildPublishPerformer _performer;
        /// <summary>
        /// Set by Initialize; every forwarding member uses it without a null check.
        /// </summary>
        private INonVisualBuildPublishPerformerHost _performerHost;

        #endregion Private Fields

        #region Protected Properties

        /// <summary>
        /// Subclass work; it is called after Performer has been created, so implementations can use
        /// it.
        /// </summary>
        protected abstract void Run();

        protected INonVisualBuildPublishPerformerHost PerformerHost
        {
            get { return _performerHost; }
        }

        protected NonVisualBuildPublishPerformer Performer
        {
            get { return _performer; }
        }

        /// <summary>
        /// Called by NotifyStarted after the host has been notified; it may be null.
        /// </summary>
        public BuildPublishCentralImplementationBase.BeforeBuildPublishAction ActionBeforeStart { get; set; }
        /// <summary>
        /// Receives null on success and an exception on cancel or error; it may be null.
        /// </summary>
        public BuildPublishCentralImplementationBase.AfterBuildPublishAction ActionAfterFinished { get; set; }

        #endregion Protected Properties

        #region INonVisualBuildPublishPerformer Members

        void INonVisualBuildPublishPerformerClient.Initialize(INonVisualBuildPublishPerformerHost performerHost)
        {
            _performerHost = performerHost;
        }

        void INonVisualBuildPublishPerformerClient.Run()
        {
            // The performer must exist before the subclass's Run, because Run is expected to drive
            // it through Performer.
            _performer = new NonVisualBuildPublishPerformer(this);
            Run();
        }

        void INonVisualBuildPublishPerformerClient.CancelProcessing(TimeSpan waitTime)
        {
            // Depends on Run having created the performer.
            _performer.CancelProcessing(waitTime);
        }

        string INonVisualBuildPublishPerformerHost.ProgressText
        {
            get
            {
                return _performerHost.ProgressText;
            }
            set
            {
                _performerHost.ProgressText = value;
            }
        }
        int INonVisualBuildPublishPerformerHost.ProgressValue
        {
            get
            {
                return _performerHost.ProgressValue;
            }
            set
            {
                _performerHost.ProgressValue = value;
            }
        }
        int INonVisualBuildPublishPerformerHost.ProgressMaximum
        {
            get
            {
                return _performerHost.ProgressMaximum;
            }
            set
            {
                _performerHost.ProgressMaximum = value;
            }
        }
        int INonVisualBuildPublishPerformerHost.ProgressMinimum
        {
            get
            {
                return _performerHost.ProgressMinimum;
            }
            set
            {
                _performerHost.ProgressMinimum = value;
            }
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
            _performerHost.LogError(text);
        }
        void INonVisualBuildPublishPerformerHost.LogWarning(LogLevel level, string text)
        {
            _performerHost.LogWarning(text);
        }

        void INonVisualBuildPublishPerformerHost.WriteLogToFile()
        {
            _performerHost.WriteLogToFile();
        }

        bool INonVisualBuildPublishPerformerHost.WantLogAutoBreak
        {
            get
            {
                return _performerHost.WantLogAutoBreak;
            }
            set
            {
                _performerHost.WantLogAutoBreak = value;
            }
        }
        void INonVisualBuildPublishPerformerHost.PerformUpdateUI(object userState)
        {
            _performerHost.PerformUpdateUI(userState);
        }

        /// <summary>
        /// The host hears of the start before the optional before-start callback runs.
        /// </summary>
        public void NotifyStarted()
        {
            _performerHost.NotifyStarted();

            BuildPublishCentralImplementationBase.BeforeBuildPublishAction actionBeforeStart = ActionBeforeStart;
            if (actionBeforeStart != null)
            {
                actionBeforeStart();
            }
        }

        void INonVisualBuildPublishPerformerHost.NotifySuccessfullyFinished(bool closeWindowImmediately)
        {
            // The callback runs before the host is told, and it gets null to signal success.
            BuildPublishCentralImplementationBase.AfterBuildPublishAction actionAfterFinished = ActionAfterFinished;
            if (actionAfterFinished != null)
            {
                actionAfterFinished(null);
            }

            _performerHost.NotifySuccessfullyFinished(closeWindowImmediately);
        }

        void INonVisualBuildPublishPerformerHost.NotifyUserCancelled()
        {
            BuildPublishCentralImplementationBase.AfterBuildPublishAction actionAfterFinished = ActionAfterFinished;
            if (actionAfterFinished != null)
            {
                // A cancel carries no exception, so one is created from a localized message to
                // give the callback a non-null error.
                Exception error = new Exception(Resources.BuildPublishOperationItemBase_NotifyUserCancelled_User_cancelled);
                actionAfterFinished(error);
            }

            // The host is notified after the callback, as in the other outcome notifications.
            _performerHost.NotifyUserCancelled();
        }

        void INonVisualBuildPublishPerformerHost.NotifyError(Exception error)
        {
            BuildPublishCentralImplementationBase.AfterBuildPublishAction actionAfterFinished = ActionAfterFinished;
            if (actionAfterFinished != null)
            {
                // The error is passed to the callback unchanged, then to the host.
                actionAfterFinished(error);
            }

            _performerHost.NotifyError(error);
        }

        #endregion INonVisualBuildPublishPerformer Members
    }
}
