/*
 * An empty BaseResult subclass that DoSendFile returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class SendFileResult : BaseResult
    {
        public SendFileResult()
        {
        }
    }
}
