/*
 * Selects remote files under a relative folder by a search pattern, searching subfolders unless
 * Recursive is set to false.
 */
namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferRemoteFilesInformation
    {
        public string RelativeFolderPath { get; set; }

        /// <summary>
        /// default : "*.*"
        /// </summary>
        public string SearchPattern { get; set; } = "*.*";

        /// <summary>
        /// default : true
        /// </summary>
        public bool Recursive { get; set; } = true;
    }
}
