/*
 * Output of package creation: the folder path of the package.
 */
namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol
{
    public class SatelliteFileTransferPublishPackageCreationResult
    {
        public string FolderPath { get; set; }
    }
}
