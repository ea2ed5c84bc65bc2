/*
 * An empty BaseResult subclass that DoRemoveFolder returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class RemoveFolderResult : BaseResult
    {
        public RemoveFolderResult()
        {
        }
    }
}
