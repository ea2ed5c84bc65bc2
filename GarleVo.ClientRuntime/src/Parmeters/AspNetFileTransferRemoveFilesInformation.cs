/*
 * Holds the array of remote file paths that a request names.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferRemoveFilesInformation
    {
        public string[] RemoteFilePaths { get; set; }
    }
}
