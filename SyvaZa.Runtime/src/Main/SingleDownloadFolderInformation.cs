/*
 * A pair of local and remote folder paths, both null until set.
 */
namespace SyvaZa.Runtime.Main
{
    public class SingleDownloadFolderInformation
    {
        public SingleDownloadFolderInformation()
        {
        }

        public string LocalFolderPath { get; set; }
        public string RemoteFolderPath { get; set; }
    }
}
