/*
 * Group type that AddArticles creates for each category; the second constructor only passes a
 * source group to the base.
 */
using DevExpress.XtraBars.Ribbon;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    internal class MyArticleSelectGalleryItemGroup : GalleryItemGroup
    {
        public MyArticleSelectGalleryItemGroup()
        {
        }

        public MyArticleSelectGalleryItemGroup(GalleryItemGroup sourceGroup)
            : base(sourceGroup)
        {
        }
    }
}
