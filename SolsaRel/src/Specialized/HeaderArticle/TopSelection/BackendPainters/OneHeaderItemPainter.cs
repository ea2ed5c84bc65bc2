/*
 * Draws one header item at the top edge of the strip, at a given x offset. It first draws one of
 * four frame images, chosen by the Selected and Hover flags. Then it fills the padded content
 * area: with the thumbnail if there is one, otherwise with the trimmed title. A blank title is
 * replaced by emptyText. If both are blank, the frame stays empty.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendPainters
{
    internal static class OneHeaderItemPainter
    {
        public static void Paint(Graphics graphics, BackendHeaderItemWrapper info, int startX, string emptyText)
        {
            doPaint(graphics, info, new Point(startX, 0), info.State, emptyText);
        }

        private static void doPaint(Graphics graphics, BackendHeaderItemWrapper info, Point location, ItemState state, string emptyText)
        {
            bool selected = state.HasFlag(ItemState.Selected);
            bool hover = state.HasFlag(ItemState.Hover);

            Image image = selected ?
                (hover ? ImageInfos.LayoutRahmenSelektiertHover : ImageInfos.LayoutRahmenSelektiert) :
                (hover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen);

            // The destination takes the chosen image's own size, but the source rectangle always
            // spans the unselected frame's dimensions.
            graphics.DrawImage(
                image,
                new Rectangle(location, image.Size),
                new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight),
                GraphicsUnit.Pixel);

            // Inhalt
            var img = info.UnderlyingInfo.ThumbnailImage;
            if (img != null)
            {
                // The thumbnail is stretched to the fixed content size whatever its aspect ratio,
                // because the whole image is mapped into that rectangle.
                graphics.DrawImage(
                    img,
                    new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height),
                    new Rectangle(0, 0, img.Width, img.Height),
                    GraphicsUnit.Pixel);
                // Returning here means a thumbnail always wins: the title is not drawn over it.
                return;
            }

            // A null title becomes empty, and trimming turns a whitespace-only title into one that
            // the next check replaces with emptyText.
            string text = info.UnderlyingInfo.Title ?? string.Empty;
            text = text.Trim();
            if (string.IsNullOrWhiteSpace(text))
            {
                text = emptyText;
            }

            // emptyText may itself be null or blank, and then no text is drawn at all.
            if (string.IsNullOrWhiteSpace(text) == false)
            {
                // Text
                var font = selected ? ImageInfos.FontSelected : ImageInfos.Font;
                var color = selected ?
                    (hover ? ImageInfos.SelectedHoverTextColor : ImageInfos.SelectedNormalTextColor) :
                    (hover ? ImageInfos.UnselectedHoverTextColor : ImageInfos.UnselectedNormalTextColor);

                var textRect = new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height);
                // Text is centered on one line in the content rectangle, and a title that is too
                // long is cut off with an ellipsis. PreserveGraphicsClipping makes the drawing
                // respect the clip region already set on the Graphics.
                TextRenderer.DrawText(graphics, text, font, textRect, color, TextFormatFlags.EndEllipsis | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
