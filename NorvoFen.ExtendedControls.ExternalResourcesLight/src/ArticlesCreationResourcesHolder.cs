/*
 * Exposes one Image from ArticlesCreationResources, read on the first get and cached in _i1, so
 * every later get returns that same instance.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class ArticlesCreationResourcesHolder : ExternalResourcesBase.ResourcesHolders.ArticlesCreationResourcesHolderBase
    {
        #region Properties

        public override Image InformationSmallWhite
        {
            // A caller that disposes the returned Image disposes the cached one.
            get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.ArticlesCreationResources.information_small_white); }
        }

        #endregion Properties

        #region Fields

        private Image _i1;

        #endregion Fields
    }
}
