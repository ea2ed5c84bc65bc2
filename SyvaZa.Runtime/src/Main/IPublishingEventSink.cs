using System;

namespace SyvaZa.Runtime.Main
{
    /// <summary>
    /// Receives the upload, progress and log events of a publishing engine.
    /// </summary>
    public interface IPublishingEventSink
    {
        void OnStartUpload(object sender, EventArgs args);

        void OnUploadProgress(object sender, EventArgs args);

        void OnBatchUploadProgress(object sender, EventArgs args);

        void OnEndUpload(object sender, PublishingEventSinkEndUploadArgs args);

        void OnLog(object sender, PublishingEventSinkLogArgs args);
    }
}
