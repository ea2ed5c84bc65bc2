/*
 * Asks whether one remote file exists, given by a relative path.
 */
namespace LorriLin.ClientRuntime.Parameters
{
    public sealed class PhpFileTransferFileExistsInformation
    {
        public string RelativeRemoteFilePath { get; set; }
    }
}
