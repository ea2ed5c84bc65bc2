/*
 * Declares two abstract byte-array getters, MiniMinus and MiniPlus, for a subclass to implement.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class MainResourcesHolderBase
    {
        public abstract byte[] MiniMinus { get; }
        public abstract byte[] MiniPlus { get; }
    }
}
