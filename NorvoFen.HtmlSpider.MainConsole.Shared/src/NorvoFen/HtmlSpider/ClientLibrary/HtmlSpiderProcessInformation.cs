/*
 * Input for HtmlSpiderManager.Process: the folder that must contain obrizo.exe, values copied into
 * the parameters file, and callbacks invoked from the IPC handler.
 */
namespace NorvoFen.HtmlSpider.ClientLibrary
{
    #region Using

    using System;
    using System.Collections.Generic;

    #endregion

    public sealed class HtmlSpiderProcessInformation
    {
        /// <summary>
        /// Required.
        /// </summary>
        public string ExecutableFolderPath { get; set; }

        public string DownloadUrl { get; set; }

        public string LogFolderLocation { get; set; }

        /// <summary>
        /// Also copied unchanged into the result's BaseFolderPath after a successful run.
        /// </summary>
        public string DestinationFolderPath { get; set; }



        /// <summary>
        /// Optional.
        /// </summary>
        public Action<Dictionary<string, string>> ProgressAction { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        public Action<Exception> NotifyAboutException { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        public Action<string> NotifyAboutCmsTypeDetected { get; set; }
    }
}
