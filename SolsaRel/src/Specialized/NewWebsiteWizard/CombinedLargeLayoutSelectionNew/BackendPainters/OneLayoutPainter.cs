/*
 * Paints one layout tile of the selection grid at a given point, in layers. The layers are the
 * preview image, the state-dependent frame over it, an optional overlay image at the top-right of
 * the content area and, while hovered, the layout's text centered over the content. Paint passes
 * the start point and the layout's own ItemState to doPaint. No caption is drawn above the tile,
 * so the start point is the frame's top-left corner.
 */
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;
using Dimensions = SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendPainters
{
    internal static class OneLayoutPainter
    {
        public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, Point start)
        {
            doPaint(graphics, info, start, info.State);
        }

        private static void doPaint(
            Graphics graphics, 
            BackendLayoutWrapper info,
            Point location,
            ItemState state)
        {
            bool isSelected = state.HasFlag(ItemState.Selected);
            bool isHover = state.HasFlag(ItemState.Hover);

            // The preview is drawn first, so the frame painted afterwards lies over its edges. It
            // is stretched from its full size into the content area inset by LayoutInhaltPadding,
            // and a null image is skipped.
            var inhalt = info.GetImage();
            if (inhalt != null)
            {
                graphics.DrawImage(
                    inhalt, 
                    new Rectangle(
                        location.X + Dimensions.ImageInfos.LayoutInhaltPadding.Left,
                        location.Y + Dimensions.ImageInfos.LayoutInhaltPadding.Top,
                        Dimensions.ImageInfos.LayoutInhaltSize.Width,
                        Dimensions.ImageInfos.LayoutInhaltSize.Height),
                    new Rectangle(
                        0, 
                        0, 
                        inhalt.Width, 
                        inhalt.Height), 
                    GraphicsUnit.Pixel);    
            }

            // Selected and Hover combine into one of four frame images; for example, Selected plus
            // Hover gives LayoutRahmenSelektiertHover.
            var border = isSelected ? 
                (isHover ? Dimensions.ImageInfos.LayoutRahmenSelektiertHover : Dimensions.ImageInfos.LayoutRahmenSelektiert) : 
                (isHover ? Dimensions.ImageInfos.LayoutRahmenHover : Dimensions.ImageInfos.LayoutRahmen);

            graphics.DrawImage(
                border, 
                new Rectangle(
                    location.X,
                    location.Y,
                    border.Width,
                    border.Height), 
                new Rectangle(
                    0,
                    0,
                    Dimensions.ImageInfos.LayoutRahmenWidth,
                    Dimensions.ImageInfos.LayoutRahmenHeight),
                GraphicsUnit.Pixel);

            // The overlay keeps its own pixel size and is right-aligned in the content area. With
            // left padding 10, content width 200 and an overlay 40 wide, it starts at location.X +
            // 170 and ends at the content's right edge.
            var overlay = info.UnderlyingInfo.OverlayImage;
            if (overlay != null)
            {
                graphics.DrawImage(
                    overlay, 
                    new Rectangle(
                        location.X + Dimensions.ImageInfos.LayoutInhaltPadding.Left + Dimensions.ImageInfos.LayoutInhaltSize.Width - overlay.Width,
                        location.Y + Dimensions.ImageInfos.LayoutInhaltPadding.Top,
                        overlay.Width,
                        overlay.Height),
                    new Rectangle(
                        0,
                        0,
                        overlay.Width,
                        overlay.Height),
                    GraphicsUnit.Pixel);
            }

            // The hover text is drawn last, over preview, frame and overlay, in the normal font
            // whatever the selection; NoWrap with ellipsis trimming keeps it on one centered line
            // inside the content area.
            if (isHover)
            {
                var textRect = new Rectangle(
                    location.X + Dimensions.ImageInfos.LayoutInhaltPadding.Left,
                    location.Y + Dimensions.ImageInfos.LayoutInhaltPadding.Top,
                    Dimensions.ImageInfos.LayoutInhaltSize.Width,
                    Dimensions.ImageInfos.LayoutInhaltSize.Height);

                using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap)
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter
                })
                using (var brush = new SolidBrush(Dimensions.DimensionInfos.TextColor))
                {
                    graphics.DrawString(
                        info.UnderlyingInfo.Text,
                        Dimensions.DimensionInfos.Font,
                        brush,
                        textRect,
                        sf);
                }
            }
        }
    }
}
