/*
 * Requires a skin to supply the default widget style image as bytes.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class AssetResourcesHolderBase
    {
        public abstract byte[] DefaultWidgetStyleImage { get; }
    }
}
