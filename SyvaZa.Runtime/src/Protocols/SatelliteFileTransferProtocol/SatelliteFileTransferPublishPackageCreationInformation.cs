/*
 * Inputs for building a publish package: server files base folder and two API keys.
 */
namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol
{
    public class SatelliteFileTransferPublishPackageCreationInformation
    {
        public string ServerFilesBaseFolderPath { get; set; }
        public string ApiKey1 { get; set; }
        public string ApiKey2 { get; set; }
    }
}
