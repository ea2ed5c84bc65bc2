/*
 * Draws each group caption: an optional back fill, a separator line above every group but the
 * first, and the caption text, which sits below the line in those groups.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    public class MyArticleSelectGalleryControlItemGroupPainter : GalleryControlItemGroupPainter
    {
        /// <summary>
        /// LineIndentX also moves items right in the group view info, so items start in line with
        /// the separator. LineIndentY is the line's offset from the caption top.
        /// </summary>
        internal const int LineIndentX = 32;
        internal const int LineIndentY = 36;
        internal const int GroupTextIndexY = 38;

        public override void DrawCaption(GraphicsCache cache, GalleryItemGroupViewInfo viewInfo)
        {
            if (viewInfo.PaintAppearance.GroupCaption.BackColor != Color.Empty)
            {
                cache.FillRectangle(cache.GetSolidBrush(viewInfo.PaintAppearance.GroupCaption.BackColor), viewInfo.CaptionBounds);
            }

            // Tag must be the int index set by AddArticles; any other type throws on the cast.
            var groupIndex = (int)viewInfo.Group.Tag;

            // Example: caption bounds from x 0 to 400 with top 0 give a line from x 31 to 370 at y
            // 36.
            if (groupIndex > 0)
                cache.Graphics.DrawLine(SkinHelper.GetUntranslatedPen(SkinHelper.ArticleSelectGalleryDimensions.SeparatorLineColor), viewInfo.CaptionBounds.Left + LineIndentX - 1, viewInfo.CaptionBounds.Top + LineIndentY, viewInfo.CaptionBounds.Right - (LineIndentX - 2), viewInfo.CaptionBounds.Top + LineIndentY);

            var r = viewInfo.CaptionContentBounds;

            if (groupIndex > 0)
            {
                r.Offset(0, GroupTextIndexY);
                r.Height -= GroupTextIndexY;
            }

            viewInfo.PaintAppearance.GroupCaption.DrawString(cache, viewInfo.Group.Caption, r);
        }
    }
}
