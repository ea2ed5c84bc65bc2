/*
 * An empty BaseResult subclass that DoRemoveFile returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class RemoveFileResult : BaseResult
    {
        public RemoveFileResult()
        {
        }
    }
}
