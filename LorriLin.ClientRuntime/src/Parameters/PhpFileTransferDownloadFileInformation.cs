/*
 * Asks for one remote file by relative path and names the local folder to receive it.
 */
namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferDownloadFileInformation
    {
        public string RelativeRemoteFilePath { get; set; }

        public string LocalFolderPath { get; set; }
    }
}
