/*
 * Requires a skin to supply two alert-window images as raw byte arrays.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class AlertWindowResourcesHolderBase
    {
        public abstract byte[] PublishingOK32 { get; }
        public abstract byte[] PublishingStarted32 { get; }
    }
}
