/*
 * Returns listed remote files as an array of per-file descriptions.
 */
using Newtonsoft.Json;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferRemoteFilesResult
    {
        public PhpFileTransferRemoteFileInfo[] RemoteFileInfos
        { get; set; }
    }
}
