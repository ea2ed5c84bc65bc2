/*
 * Plain view info subclass for the article control, created at run time by its CreateViewInfo.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryControlViewInfo : GalleryControlViewInfo
    {
        public MyArticleSelectGalleryControlViewInfo(BaseStyleControl owner)
            : base(owner)
        {
        }
    }
}
