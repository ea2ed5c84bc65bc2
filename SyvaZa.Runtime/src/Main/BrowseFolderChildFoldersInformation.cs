/*
 * Request to list child folders, adding the remote folder to browse to the base request.
 */
namespace SyvaZa.Runtime.Main
{
    public class BrowseFolderChildFoldersInformation : BaseInformation
    {
        public BrowseFolderChildFoldersInformation()
        {
        }

        public string RemoteFolderPath { get; set; }
    }
}
