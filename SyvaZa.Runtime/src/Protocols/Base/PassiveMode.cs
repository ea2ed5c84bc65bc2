/*
 * The type of CurrentPassiveMode and OriginalPassiveMode on the guarded engine.
 */
namespace SyvaZa.Runtime.Protocols.Base
{
    public enum PassiveMode
    {
        Automatic,
        Passive,
        Active,
        NoChange
    }
}
