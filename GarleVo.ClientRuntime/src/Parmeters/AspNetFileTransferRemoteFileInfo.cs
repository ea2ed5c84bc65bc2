/*
 * Describes one remote file by its paths relative to the requested folder and to the root, plus
 * its size.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferRemoteFileInfo
    {
        public string RelativeFilePathToRequestedFolder { get; set; }
        public string RelativeFilePathToRoot { get; set; }
        public long FileSize { get; set; }
    }
}
