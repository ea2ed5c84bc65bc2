/*
 * Supplies the Downloading byte array, read once from FontSelectionResources.cloud_download_95 on
 * the first get and then served from _i1 without another resource lookup.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class FontSelectionResourcesHolder : global::NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.FontSelectionResourcesHolderBase
    {
        #region Properties

        public override byte[] Downloading
        {
            get { return _i1 ?? (_i1 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.FontSelectionResources.cloud_download_95); }
        }

        #endregion Properties

        #region Fields

        private byte[] _i1;

        #endregion Fields
    }
}
