/*
 * An empty BaseResult subclass that DoDownloadFile of a satellite engine implementation returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class DownloadFileResult : BaseResult
    {
        public DownloadFileResult()
        {
        }
    }
}
