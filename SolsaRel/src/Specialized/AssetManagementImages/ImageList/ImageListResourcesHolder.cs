/*
 * Caches the two list icons from ImageListResources on first access, so that later reads return
 * the same Image instance.
 */
using System.Drawing;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{

    internal static class ImageListResourcesHolder
    {

        private static Image _i1;
        public static Image BearbeitenNormal => _i1
            ?? (_i1 = ImageListResources.icon_imagelist_normal);

        private static Image _i2;
        public static Image BearbeitenHover => _i2
            ?? (_i2 = ImageListResources.icon_imagelist_hover);
    }

}
