/*
 * Returns the extra-menu link icon as bytes from ExtraMenuLinkResources.link_72, loaded on the
 * first get and reused after that.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class ExtraMenuLinkResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ExtraMenuLinkResourcesHolderBase
    {
        private byte[] _i1; public override byte[] Link { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.ExtraMenuLinkResources.link_72); } }
    }
}
