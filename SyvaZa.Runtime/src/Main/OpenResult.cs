/*
 * An empty BaseResult subclass that DoOpen returns.
 */
namespace SyvaZa.Runtime.Main
{
    public class OpenResult : BaseResult
    {
        public OpenResult()
        {
        }
    }
}
