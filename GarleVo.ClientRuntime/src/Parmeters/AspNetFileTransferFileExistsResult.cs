/*
 * Carries a single boolean that says whether the file exists.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferFileExistsResult
    {
        public bool Exists { get; set; }
    }
}
