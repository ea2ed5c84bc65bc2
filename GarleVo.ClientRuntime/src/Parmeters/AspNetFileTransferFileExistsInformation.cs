/*
 * Holds only the relative remote path of the file to look up.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferFileExistsInformation
    {
        public string RelativeRemoteFilePath { get; set; }
    }
}
