/*
 * Requires a skin to supply the downloading image as raw bytes.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class FontSelectionResourcesHolderBase
    {
        public abstract byte[] Downloading { get; }
    }
}
