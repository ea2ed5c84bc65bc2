/*
 * Gathers the files to upload as local-to-remote path pairs, with a compression flag and a
 * progress-notify object.
 */
using LorriLin.ClientRuntime.Main;

namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferSendFilesInformation
    {
        public PhpFileTransferClientFilePathInfo[] Files { get; set; }

        public bool CompressFilesIfAvailable { get; set; }

        public IPhpFileTransferClientProgressNotify ProgressNotify { get; set; }
    }
}
