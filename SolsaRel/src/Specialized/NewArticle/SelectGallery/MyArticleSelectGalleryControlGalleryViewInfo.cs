/*
 * View info for the article gallery that creates the custom group view infos, which add the
 * separator indent and the taller captions.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryControlGalleryViewInfo : GalleryControlGalleryViewInfo
    {
        public MyArticleSelectGalleryControlGalleryViewInfo(GalleryControlGallery gallery)
            : base(gallery)
        {
        }

        protected override GalleryItemGroupViewInfo CreateGroupInfo(BaseGalleryViewInfo galleryInfo, GalleryItemGroup group)
        {
            return new MyArticleSelectGalleryItemGroupViewInfo(galleryInfo, group);
        }

        /// <summary>
        /// Passes the base value through unchanged.
        /// </summary>
        public override int IndentBetweenContentAndControl => base.IndentBetweenContentAndControl;
    }
}
