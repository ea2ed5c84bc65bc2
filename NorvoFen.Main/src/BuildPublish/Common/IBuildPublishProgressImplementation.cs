using System;
using NorvoFen.Main.BuildPublish.Central;

namespace NorvoFen.Main.BuildPublish.Common
{
    /// <summary>Where a background build or publish shows its progress and offers to cancel.</summary>
    public interface IBuildPublishProgressImplementation
    {
        void RegisterCancelClickHandler(Action cancelClicked);

        void SetProgressLabelText(string text);

        void SetCancelButtonVisible(bool visible);

        void OnStartedBackgroundProcessing(string reason, UIDelay delay);

        void OnFinishedBackgroundProcessing(string reason);
    }
}
