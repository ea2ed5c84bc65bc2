/*
 * Returns the font-download indicator as bytes from FontSelectionResources.cloud_download_95, read
 * on first access and cached for later calls.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class FontSelectionResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.FontSelectionResourcesHolderBase
    {
        private byte[] _i1; public override byte[] Downloading { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.FontSelectionResources.cloud_download_95); } }
    }
}
