/*
 * Supplies the dark set's checkerboard image from SkinningResources, cached in one field after its
 * first read.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;


    public sealed class LogoImageDrawingResourcesHolder : LogoImageDrawingResourcesHolderBase
    {
        private Image _i1;

        public override Image Checkerboard => this._i1 ??= SkinningResources.checkerboard_skinned;
    }
}
