/*
 * Carries a single local file path as the result of a download.
 */
using Newtonsoft.Json;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferDownloadFileResult
    {
        public string LocalFilePath
        { get; set; }
    }
}
