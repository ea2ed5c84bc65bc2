/*
 * Window modes whose numbers match ProcessWindowStyle, so the engine casts one straight into the
 * other.
 */
namespace SyvaZa.Runtime.Protocols.ExternalProtocol
{
    public enum WindowState
    {
        Minimized = 2,
        Normal = 0,
        Maximized = 3,
        Hidden = 1,
    }
}
