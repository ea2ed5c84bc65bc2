/*
 * Pairs one local file path with one remote file path.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferClientFilePathInfo
    {
        public string LocalFilePath { get; set; }
        public string RemoteFilePath { get; set; }
    }
}
