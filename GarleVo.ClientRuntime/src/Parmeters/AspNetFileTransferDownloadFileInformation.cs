/*
 * Pairs a relative remote file path with a local target folder.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferDownloadFileInformation
    {
        public string RelativeRemoteFilePath { get; set; }
        public string LocalFolderPath { get; set; }
    }
}
