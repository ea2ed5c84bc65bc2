/*
 * Gallery item type that AddArticles creates for each article entry.
 */
using DevExpress.XtraBars.Ribbon;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryItem : GalleryItem
    {
    }
}
