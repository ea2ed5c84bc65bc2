/*
 * An empty BaseInformation subclass that DoOpen takes.
 */
namespace SyvaZa.Runtime.Main
{
    public class OpenInformation : BaseInformation
    {
        public OpenInformation()
        {
        }
    }
}
