/*
 * Result of closing a session, carrying only the inherited cancellation flag.
 */
namespace SyvaZa.Runtime.Main
{
    public class CloseResult : BaseResult
    {
        public CloseResult()
        {
        }
    }
}
