/*
 * Offers two Images and two byte arrays from ImageListResources through expression-bodied getters,
 * each filling its own field on first access. Images go in _i1 and _i2, byte arrays in _s1 and
 * _s2.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class ImageListResourcesHolder : ExternalResourcesBase.ResourcesHolders.ImageListResourcesHolderBase
    {
        #region Properties

        public override Image BearbeitenNormal => _i1 ?? (_i1 = ExternalResourcesLight.ResourcesFiles.ImageListResources.icon_imagelist_normal);

        public override Image BearbeitenHover => _i2 ?? (_i2 = ExternalResourcesLight.ResourcesFiles.ImageListResources.icon_imagelist_hover);

        /// <summary>
        /// The two byte arrays come from different entries and different fields, so neither
        /// property ever returns the other's array.
        /// </summary>
        public override byte[] DefaultSvgImage => _s1 ?? (_s1 = ExternalResourcesLight.ResourcesFiles.ImageListResources.imagelist_default_image);

        public override byte[] ErrorSvgImage => _s2 ?? (_s2 = ExternalResourcesLight.ResourcesFiles.ImageListResources.imagelist_error_image);

        #endregion Properties

        #region Fields

        private Image _i1;
        private Image _i2;
        private byte[] _s1;
        private byte[] _s2;

        #endregion Fields
    }
}
