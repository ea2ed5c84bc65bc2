/*
 * Lists each sent file's local path, remote path and int size in the nested OneFile type,
 * alongside the total transfer duration.
 */
using System;

namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferSendFilesResult
    {
        public OneFile[] Files { get; set; }
        public TimeSpan TransferDuration { get; set; }

        public sealed class OneFile
        {
            public string LocalFilePath { get; set; }
            public string RemoteFilePath { get; set; }
            public int FileSize { get; set; }
        }
    }
}
