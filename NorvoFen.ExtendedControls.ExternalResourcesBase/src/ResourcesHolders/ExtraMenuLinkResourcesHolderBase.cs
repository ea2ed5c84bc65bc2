/*
 * Requires a skin to supply the link icon as raw bytes.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class ExtraMenuLinkResourcesHolderBase
    {
        public abstract byte[] Link { get; }
    }
}
