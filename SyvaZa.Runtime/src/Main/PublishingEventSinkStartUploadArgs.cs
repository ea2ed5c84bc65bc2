/*
 * Event data raised before an upload starts, naming the local file, the remote folder and the
 * remote file path, with a Cancel flag that a handler can set.
 */
using System;
using ZetaLongPaths;

namespace SyvaZa.Runtime.Main
{
    public class PublishingEventSinkStartUploadArgs : EventArgs
    {
        public ZlpFileInfo LocalFilePath
        {
            get;
            set;
        }

        public string RemoteFolder
        {
            get;
            set;
        }

        public string RemoteFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Public read-write, so any handler receiving these args can set it.
        /// </summary>
        public bool Cancel
        {
            get;
            set;
        }
    }
}
