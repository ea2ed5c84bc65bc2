/*
 * An empty BaseResult subclass that DoSendFolder returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class SendFolderResult : BaseResult
    {
        public SendFolderResult()
        {
        }
    }
}
