/*
 * Pairs the local and remote path entries to send with a notifier that can ask for cancellation.
 */
using GarleVo.ClientRuntime.Main;

namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferSendFilesInformation
    {
        public AspNetFileTransferClientFilePathInfo[] Files { get; set; }
        public IAspNetFileTransferClientProgressNotify ProgressNotify { get; set; }
    }
}
