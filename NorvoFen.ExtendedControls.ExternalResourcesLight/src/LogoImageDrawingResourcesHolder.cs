/*
 * Supplies the Checkerboard image for the light resource set, read once from
 * ResourcesFiles.SkinningResources.checkerboard_skinned and kept in _i1 for every later read.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class LogoImageDrawingResourcesHolder : LogoImageDrawingResourcesHolderBase
    {
        private Image _i1;

        public override Image Checkerboard =>
            _i1 ?? (_i1 = ResourcesFiles.SkinningResources.checkerboard_skinned);
    }
}
