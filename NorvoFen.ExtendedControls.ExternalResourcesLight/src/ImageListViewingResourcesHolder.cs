/*
 * Gives the single DropImagesBlackImage Image, loaded from
 * ImageListViewingResources.drop_images_black on the first get and returned from _i1 on each later
 * get as one shared instance.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class ImageListViewingResourcesHolder : ExternalResourcesBase.ResourcesHolders.ImageListViewingResourcesHolderBase
    {
        #region Properties

        public override Image DropImagesBlackImage
        {
            get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.ImageListViewingResources.drop_images_black); }
        }

        #endregion Properties

        #region Fields

        private Image _i1;

        #endregion Fields
    }
}
