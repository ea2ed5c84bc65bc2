using System;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;

namespace NorvoFen.Main.BuildPublish.Central.BackgroundImplementations.Base
{
    /// <summary>
    /// A queued build or publish job that does its work through a
    /// <see cref="NonVisualBuildPublishPerformer"/> reporting to this item as its host.
    /// </summary>
    public abstract class BuildOrPublishOperationItemBase : CommonOperationItemBase
    {
        private NonVisualBuildPublishPerformer _performer;

        /// <summary>Told of the end of the build or publishing: null error on success, else why it failed or was cancelled.</summary>
        public new Action<AfterBuiltInformation> ActionAfterFinished
        {
            set => base.ActionAfterFinished = value == null ? null : error => value(new AfterBuiltInformation(error));
        }

        /// <summary>Created on first use, in <see cref="CommonOperationItemBase"/>'s Run of the derived job.</summary>
        protected NonVisualBuildPublishPerformer Performer => _performer ?? (_performer = new NonVisualBuildPublishPerformer(this));

        /// <summary>The performer goes on after Run has returned and reports its end to this item.</summary>
        protected override bool FinishesAfterRun => true;

        /// <summary>Asks the running performer to stop; nothing happens before the job has started.</summary>
        protected override void NotifyWantCancel(string reason)
        {
            _performer?.CancelProcessing(TimeSpan.Zero, reason);
        }
    }
}
