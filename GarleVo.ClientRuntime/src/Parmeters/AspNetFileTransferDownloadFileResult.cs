/*
 * Holds a single local file path and nothing else.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferDownloadFileResult
    {
        public string LocalFilePath { get; set; }
    }
}
