/*
 * Describes one remote file by two relative paths, one from the requested folder and one from the
 * root, plus its size.
 */
namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferRemoteFileInfo
    {
        public string RelativeFilePathToRequestedFolder { get; set; }

        public string RelativeFilePathToRoot { get; set; }

        public long FileSize { get; set; }
    }
}
