/*
 * Holds remote folder paths plus a flag limiting the request to empty folders.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferRemoveFoldersInformation
    {
        public string[] RemoteFolderPaths { get; set; }
        public bool OnlyIfEmpty { get; set; }
    }
}
