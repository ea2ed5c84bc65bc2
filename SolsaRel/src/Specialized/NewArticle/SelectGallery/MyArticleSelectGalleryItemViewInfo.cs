/*
 * Plain item view info subclass, created by the group view info for each item in an article group.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryItemViewInfo : GalleryItemViewInfo
    {
        public MyArticleSelectGalleryItemViewInfo(GalleryItemGroupViewInfo group, GalleryItem item) : base(group, item)
        {
        }
    }
}
