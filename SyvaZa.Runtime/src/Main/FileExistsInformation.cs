/*
 * Request asking whether a given remote file exists.
 */
namespace SyvaZa.Runtime.Main
{
    public class FileExistsInformation : BaseInformation
    {
        public FileExistsInformation()
        {
        }

        public string RemoteFilePath { get; set; }
    }
}
