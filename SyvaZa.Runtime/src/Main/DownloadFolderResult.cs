/*
 * An empty BaseResult subclass that DoDownloadFolder of a satellite engine implementation returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class DownloadFolderResult : BaseResult
    {
        public DownloadFolderResult()
        {
        }
    }
}
