/*
 * Carries progress figures for a batch upload as plain settable properties; nothing checks that
 * they agree, for example that FilesProcessed stays within FilesTotal.
 */
using System;

namespace SyvaZa.Runtime.Main
{
    public class PublishingEventSinkBatchUploadProgressArgs : EventArgs
    {
        public long BytesTotal { get; set; }

        public int ProcessedPercentage { get; set; }

        public long CurrentFileLength { get; set; }

        public DateTime CurrentFileModified { get; set; }

        public int FilesProcessed { get; set; }

        public int FilesTotal { get; set; }

        public int FilesTransferred { get; set; }

        public string LocalPath { get; set; }

        public string RemotePath { get; set; }
    }
}
