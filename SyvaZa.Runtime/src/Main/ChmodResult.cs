/*
 * Result of a permission change, carrying only the inherited cancellation flag.
 */
namespace SyvaZa.Runtime.Main
{
    public class ChmodResult : BaseResult
    {
        public ChmodResult()
        {
        }
    }
}
