/*
 * Wraps an array of remote file descriptions and has no other data.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferRemoteFilesResult
    {
        public AspNetFileTransferRemoteFileInfo[] RemoteFileInfos { get; set; }
    }
}
