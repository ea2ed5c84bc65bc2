/*
 * Has no members, so an instance of it carries no data.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferRemoveFilesResult
    {
    }
}
