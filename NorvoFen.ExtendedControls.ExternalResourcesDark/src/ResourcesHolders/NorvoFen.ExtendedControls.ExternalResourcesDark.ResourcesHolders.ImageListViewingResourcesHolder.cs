/*
 * Returns the drop-images prompt picture for the image list view, read once from
 * ImageListViewingResources and then served from _i1.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class ImageListViewingResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ImageListViewingResourcesHolderBase
    {
        private Image _i1; public override Image DropImagesBlackImage { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.ImageListViewingResources.drop_images_black); } }
    }
}
