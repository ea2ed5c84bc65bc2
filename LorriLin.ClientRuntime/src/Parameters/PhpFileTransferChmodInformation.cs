/*
 * Carries the inputs for a mode change on a remote file or directory: a mode string, the target
 * path and extra parameters.
 */
using System.Collections.Generic;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferChmodInformation
    {
        /// <summary>
        /// 指定如何改變檔案模式
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// 指定遠端的檔案或目錄，可以是絕對路徑或者相對某個預設找不到的路徑，取決於遠端主機的設定
        /// </summary>
        public string RemotePath { get; set; }

        /// <summary>
        /// Extra string key-value pairs that travel with the request.
        /// </summary>
        public Dictionary<string, string> Parameter { get; set; }
    }
}
