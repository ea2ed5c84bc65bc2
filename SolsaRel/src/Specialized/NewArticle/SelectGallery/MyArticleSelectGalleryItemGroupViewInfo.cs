/*
 * Lays out one article group. It creates the custom item view infos and moves items right by the
 * separator indent. Every group after the first gets a taller caption to fit the separator line
 * and the lowered text.
 */
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryItemGroupViewInfo : GalleryItemGroupViewInfo
    {
        public MyArticleSelectGalleryItemGroupViewInfo(BaseGalleryViewInfo galleryInfo, GalleryItemGroup group)
            : base(galleryInfo, group)
        {
        }

        protected override GalleryItemViewInfo CreateItemViewInfo(GalleryItemGroupViewInfo groupInfo, GalleryItem item)
        {
            return new MyArticleSelectGalleryItemViewInfo(groupInfo, item);
        }

        protected override Size LayoutItems(Size itemMaxSize, Point topLeft)
        {
            return base.LayoutItems(itemMaxSize, topLeft);
        }

        protected override int GetHorizontalContentOffset()
        {
            return base.GetHorizontalContentOffset() + MyArticleSelectGalleryControlItemGroupPainter.LineIndentX;
        }

        /// <summary>
        /// Groups after the first get a fixed caption height of 104, which leaves room for the line
        /// at 36 and text from 38; Tag must be the int group index.
        /// </summary>
        protected override Rectangle CalcCaptionBoundsByContentBounds()
        {
            var r = base.CalcCaptionBoundsByContentBounds();

            if ((int)Group.Tag > 0)
                r.Height = 104;

            return r;
        }

        protected override Size CalcRealGroupSize(int itemMaxWidth, int height)
        {
            return base.CalcRealGroupSize(itemMaxWidth, height);
        }
    }
}
