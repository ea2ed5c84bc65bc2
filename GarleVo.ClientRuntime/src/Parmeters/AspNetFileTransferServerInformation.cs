/*
 * Declares no members, so an instance of it holds no data.
 */
namespace GarleVo.ClientRuntime.Parmeters
{
    public sealed class AspNetFileTransferServerInformation
    {
    }
}
