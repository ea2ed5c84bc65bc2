/*
 * Lists remote folders to remove, with an empty-only flag that stays false unless set.
 */
namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferRemoveFoldersInformation
    {
        public string[] RemoteFolderPaths { get; set; }

        public bool OnlyIfEmpty { get; set; } = false;
    }
}
