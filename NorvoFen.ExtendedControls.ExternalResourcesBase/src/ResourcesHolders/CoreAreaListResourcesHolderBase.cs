/*
 * Requires a skin to supply six area-list icons as raw byte arrays, covering feed, inherited,
 * inherited-target, container, paragraph and column entries.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class CoreAreaListResourcesHolderBase
    {
        public abstract byte[] RssOn { get; }
        public abstract byte[] Inherited { get; }
        public abstract byte[] InheritedTarget { get; }
        public abstract byte[] Container { get; }
        public abstract byte[] Paragraph { get; }
        public abstract byte[] Column { get; }
    }
}
