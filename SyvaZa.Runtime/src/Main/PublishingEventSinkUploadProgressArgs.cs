/*
 * Describes one file upload in progress: local file, remote target, byte counts, transfer speed
 * and a Cancel flag, all as plain settable properties with no logic.
 */
using System;
using ZetaLongPaths;

namespace SyvaZa.Runtime.Main
{
    public class PublishingEventSinkUploadProgressArgs : EventArgs
    {
        #region Properties - Public

        public ZlpFileInfo LocalFilePath { get; set; }

        public string RemoteFolder { get; set; }

        public string RemoteFilePath { get; set; }

        public long TotalBytes { get; set; }

        public long BytesCopied { get; set; }

        public bool Cancel { get; set; }

        public long BytesPerSecond { get; set; }

        #endregion
    }
}
