/*
 * Request to close a session; it adds nothing to the base request.
 */
namespace SyvaZa.Runtime.Main
{
    public class CloseInformation : BaseInformation
    {
        public CloseInformation()
        {
        }
    }
}
