/*
 * Provides the grid's BearbeitenNormal and BearbeitenHover Images from GridResources, each loaded
 * on first get and cached in its own field. Both properties return shared instances, so a caller
 * that disposes one leaves a disposed Image in the cache.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class GridResourcesHolder : ExternalResourcesBase.ResourcesHolders.GridResourcesHolderBase
    {
        #region Properties

        public override Image BearbeitenNormal
        {
            get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.GridResources.grid_icon_bearbeiten); }
        }

        public override Image BearbeitenHover
        {
            get { return _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.GridResources.grid_icon_bearbeiten_hover); }
        }

        #endregion Properties

        #region Fields

        private Image _i1;
        private Image _i2;

        #endregion Fields
    }
}
