/*
 * Serves the dark skin's two alert-window images as raw SVG bytes. Each is read from
 * AlertWindowResources once and then returned from its private field; if a read yields null, the
 * field stays null and the next get reads again.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class AlertWindowResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.AlertWindowResourcesHolderBase
    {
        private byte[] _i1; public override byte[] PublishingOK32 { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.AlertWindowResources.svg_publishing_ok_32); } }
        private byte[] _i2; public override byte[] PublishingStarted32 { get { return _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.AlertWindowResources.svg_publishing_started_32); } }
    }
}
