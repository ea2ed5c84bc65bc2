using System;
using ZetaLongPaths;

namespace SyvaZa.Runtime.Main
{
    /// <summary>
    /// Event data raised after files were uploaded: the files with their sizes and the time the
    /// transfer took.
    /// </summary>
    public class PublishingEventSinkEndUploadArgs : EventArgs
    {
        public OneFile[] Files { get; set; }

        public TimeSpan TransferDuration { get; set; }

        public class OneFile
        {
            public ZlpFileInfo LocalFilePath { get; set; }

            public string RemoteFilePath { get; set; }

            public int FileSize { get; set; }
        }
    }
}
