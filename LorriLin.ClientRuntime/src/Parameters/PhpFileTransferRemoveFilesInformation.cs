/*
 * Lists the remote file paths to remove in one request.
 */
namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferRemoveFilesInformation
    {
        public string[] RemoteFilePaths { get; set; }
    }
}
