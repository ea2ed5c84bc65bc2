/*
 * Supplies the dark set's image list edit icons as images, and its default and error pictures as
 * raw bytes. Each value is loaded from ImageListResources on first read and kept in its own field.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

    public sealed class ImageListResourcesHolder : ImageListResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;

        private byte[] _s1;
        private byte[] _s2;

        public override Image BearbeitenNormal => this._i1 ??= ImageListResources.icon_imagelist_normal;
        public override Image BearbeitenHover => this._i2 ??= ImageListResources.icon_imagelist_hover;
        
        /// <summary>
        /// Only the byte array is cached here, so any conversion of these bytes into a drawable
        /// image happens in the caller.
        /// </summary>
        public override byte[] DefaultSvgImage => this._s1 ??= ImageListResources.imagelist_default_image;
        public override byte[] ErrorSvgImage => this._s2 ??= ImageListResources.imagelist_error_image;
    }
}
