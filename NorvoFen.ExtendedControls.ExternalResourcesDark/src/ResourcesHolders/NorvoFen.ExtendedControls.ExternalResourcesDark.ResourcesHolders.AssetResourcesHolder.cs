/*
 * Provides the default widget style image as bytes, taken from MainRuntimeResources rather than an
 * asset resource class, and cached in _i1 after the first non-null read.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class AssetResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.AssetResourcesHolderBase
    {
        private byte[] _i1; public override byte[] DefaultWidgetStyleImage { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.MainRuntimeResources.SvgImg_DefaultWidgetStyle); } }
    }
}
