/*
 * An abstract base for one build or publish operation that sits between an outer host and a
 * NonVisualBuildPublishPerformer. The outer host arrives through Initialize, and Run creates a
 * performer bound to this object before calling the derived class's Run. Progress, logging and UI
 * calls made on this object as a host are passed on to the stored outer host. The three finishing
 * notifications release the performer, tell the outer host, and then invoke ActionAfterFinished.
 * Initialize has to come before any of these calls, because every forwarding member reads the
 * stored host.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.BuildPublish.Central.BackgroundImplementations
{
    public abstract class BuildOrPublishOperationItemBase :
        INonVisualBuildPublishPerformerClient , INonVisualBuildPublishPerformerHost, IDisposable
    {
        /// <summary>
        /// The outer host received in Initialize; every host member below forwards to it.
        /// </summary>
        private INonVisualBuildPublishPerformerHost _performerHost;

        /// <summary>
        /// The finalizer and Dispose both release the performer through doDispose.
        /// </summary>
        ~BuildOrPublishOperationItemBase()
        {
            this.doDispose();
        }

        void IDisposable.Dispose()
        {
            this.doDispose();

            // Finalization is suppressed after an explicit Dispose so that the release does not
            // run a second time from the finalizer.
            System.GC.SuppressFinalize(this);
        }

        private void doDispose()
        {
            this.checkDisposePerformer();
        }

        protected abstract void Run();

        /// <summary>
        /// Set on each client Run and reset to null when the operation finishes or the object is
        /// released.
        /// </summary>
        protected NonVisualBuildPublishPerformer Performer { get; private set; }

        /// <summary>
        /// Optional callbacks; outside code can only assign them, and only this class invokes them.
        /// </summary>
        public Action ActionBeforeStart { private get; set; }
        public Action<Exception> ActionAfterFinished { private get; set; }

        void INonVisualBuildPublishPerformerClient.Initialize(INonVisualBuildPublishPerformerHost performerHost)
        {
            this._performerHost = performerHost;
        }

        void INonVisualBuildPublishPerformerClient.Run()
        {
            // The performer has to exist before the derived Run executes, since derived code
            // reaches it through this property.
            this.Performer = new NonVisualBuildPublishPerformer(this);

            this.Run();
        }

        [SuppressMessage("ReSharper", "ArrangeStaticMemberQualifier")]
        void INonVisualBuildPublishPerformerClient.CancelProcessing(TimeSpan waitTime)
        {
            // Cancellation and its wait time go to whichever performer the latest Run created.
            this.Performer.CancelProcessing(waitTime);
        }

        string INonVisualBuildPublishPerformerHost.ProgressText
        {
            set
            {
                this._performerHost.ProgressText = value;
            }
        }

        int INonVisualBuildPublishPerformerHost.ProgressValue
        {
            set
            {
                this._performerHost.ProgressValue = value;
            }
        }

        int INonVisualBuildPublishPerformerHost.ProgressMaximum
        {
            get
            {
                return this._performerHost.ProgressMaximum;
            }
            set
            {
                this._performerHost.ProgressMaximum = value;
            }
        }

        int INonVisualBuildPublishPerformerHost.ProgressMinimum
        {
            get
            {
                return this._performerHost.ProgressMinimum;
            }
            set
            {
                this._performerHost.ProgressMinimum = value;
            }
        }

        void INonVisualBuildPublishPerformerHost.NotifyUploaded(long fileSize, TimeSpan duration)
        {
            this._performerHost.NotifyUploaded(fileSize, duration);
        }

        void INonVisualBuildPublishPerformerHost.LogWarning(string text)
        {
            this._performerHost.LogWarning(text);
        }

        void INonVisualBuildPublishPerformerHost.Log(string text)
        {
            this._performerHost.Log(text);
        }

        void INonVisualBuildPublishPerformerHost.Log(LogLevel level, string text)
        {
            this._performerHost.Log(level, text);
        }

        void INonVisualBuildPublishPerformerHost.LogError(string text)
        {
            this._performerHost.LogError(text);
        }

        void INonVisualBuildPublishPerformerHost.LogError(LogLevel level, string text)
        {
            this._performerHost.LogError(text);
        }

        void INonVisualBuildPublishPerformerHost.LogWarning(LogLevel level, string text)
        {
            this._performerHost.LogWarning(text);
        }

        string INonVisualBuildPublishPerformerHost.GetPrevLogMessage()
        {
            return this._performerHost.GetPrevLogMessage();
        }

        void INonVisualBuildPublishPerformerHost.WriteLogToFile()
        {
            this._performerHost.WriteLogToFile();
        }

        bool INonVisualBuildPublishPerformerHost.WantLogAutoBreak
        {
            set
            {
                this._performerHost.WantLogAutoBreak = value;
            }
        }

        void INonVisualBuildPublishPerformerHost.PerformUpdateUI()
        {
            this._performerHost.PerformUpdateUI();
        }

        /// <summary>
        /// Unlike the other host members this one is public; the outer host is notified before
        /// ActionBeforeStart runs.
        /// </summary>
        public void NotifyStarted()
        {
            this._performerHost.NotifyStarted();

            if (this.ActionBeforeStart != null)
                this.ActionBeforeStart();
        }

        void INonVisualBuildPublishPerformerHost.NotifySuccessfullyFinished()
        {
            // The performer is released before the outer host and the callback hear about
            // completion.
            this.checkDisposePerformer();

            this._performerHost.NotifySuccessfullyFinished();

            if (this.ActionAfterFinished != null)
                this.ActionAfterFinished(null);
        }

        void INonVisualBuildPublishPerformerHost.NotifyUserCancelled()
        {
            this.checkDisposePerformer();

            this._performerHost.NotifyUserCancelled();

            if (this.ActionAfterFinished != null)
                this.ActionAfterFinished(new ZpMainException(Resources.BuildPublishOperationItemBase_NotifyUserCancelled_User_cancelled));
        }

        void INonVisualBuildPublishPerformerHost.NotifyError(Exception error)
        {
            this.checkDisposePerformer();

            this._performerHost.NotifyError(error);

            // The callback receives the same exception object that was given to the outer host.
            if (this.ActionAfterFinished != null)
                this.ActionAfterFinished(error);
        }

        /// <summary>
        /// Asks the performer to dispose itself if needed, then drops the reference so later
        /// callers see null.
        /// </summary>
        private void checkDisposePerformer()
        {
            this.Performer.CheckDispose();
            this.Performer = null;
        }
    }
}
