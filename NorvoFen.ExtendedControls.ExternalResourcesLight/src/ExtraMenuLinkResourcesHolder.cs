/*
 * Holds the link icon as a byte array from ExtraMenuLinkResources.link_72, fetched on the first
 * get and kept in _i1 for every later get.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class ExtraMenuLinkResourcesHolder : ExternalResourcesBase.ResourcesHolders.ExtraMenuLinkResourcesHolderBase
    {
        #region Properties

        public override byte[] Link
        {
            get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.ExtraMenuLinkResources.link_72); }
        }

        #endregion Properties

        #region Fields

        private byte[] _i1;

        #endregion Fields
    }
}
