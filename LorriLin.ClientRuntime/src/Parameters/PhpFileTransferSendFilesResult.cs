/*
 * Summarises an upload with one entry per sent file, holding its local path, remote path and size,
 * plus the elapsed transfer time.
 */
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System;
using LorriLin.ClientRuntime.Main;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferSendFilesResult
    {
        public OneFile[] Files { get; set; }

        public TimeSpan TransferDuration { get; set; }

        public sealed class OneFile
        {
            public string LocalFilePath { get; set; }

            public string RemoteFilePath { get; set; }

            /// <summary>
            /// Size is an int here, while remote listings use a long.
            /// </summary>
            public int FileSize { get; set; }
        }
    }
}
