/*
 * Request to change permissions on a remote path, with the mode kept as plain text.
 */
namespace SyvaZa.Runtime.Main
{
    public class ChmodInformation : BaseInformation
    {
        public ChmodInformation()
        {
        }

        public string Mode { get; set; }
        public string RemotePath { get; set; }
    }
}
