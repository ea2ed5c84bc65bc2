/*
 * Gives the default widget style image as a byte array read from MainRuntimeResources rather than
 * an asset-specific resource class, caching it in _i1 after the first read.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class AssetResourcesHolder : ExternalResourcesBase.ResourcesHolders.AssetResourcesHolderBase
    {
        #region Properties

        public override byte[] DefaultWidgetStyleImage
        {
            get { return _i1 ?? (_i1 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.MainRuntimeResources.SvgImg_DefaultWidgetStyle); }
        }

        #endregion Properties

        #region Fields

        private byte[] _i1;

        #endregion Fields
    }
}
