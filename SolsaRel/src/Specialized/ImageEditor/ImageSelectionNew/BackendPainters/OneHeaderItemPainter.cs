/*
 * Draws one strip entry: a frame image picked from its selected and hover flags, then its
 * thumbnail scaled into the content area inside the frame.
 */
using System.Drawing;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendPainters
{
    internal static class OneHeaderItemPainter
    {
        #region Paint

        /// <summary>
        /// Entries are drawn on the top edge; the caller supplies the horizontal position.
        /// </summary>
        public static void Paint(Graphics graphics, BackendHeaderItemWrapper info, int startX)
        {
            doPaint(graphics, info, new Point(startX, 0), info.State);
        }
        #endregion


        #region doPaint

        private static void doPaint(Graphics graphics, BackendHeaderItemWrapper info, Point location, ItemState state)
        {
            bool selected = state.HasFlag(ItemState.Selected);
            bool hover = state.HasFlag(ItemState.Hover);

            // Four frames cover the flag combinations: selected with or without hover, and hover
            // or plain when unselected.
            Image frame = selected
                ? hover ? ImageInfos.LayoutRahmenSelektiertHover : ImageInfos.LayoutRahmenSelektiert
                : hover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen;
            // Only the top-left LayoutRahmenWidth by LayoutRahmenHeight pixels of the frame image
            // are used as the source.
            graphics.DrawImage(frame, new Rectangle(location, frame.Size), new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight), GraphicsUnit.Pixel);

            Image thumbnail = info.UnderlyingInfo.ThumbnailImage;
            // A null thumbnail leaves just the frame. Otherwise the whole image is scaled to
            // LayoutInhaltSize at the padding's left and top offsets, without keeping its aspect
            // ratio.
            if (thumbnail != null)
            {
                graphics.DrawImage(thumbnail, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), new Rectangle(0, 0, thumbnail.Width, thumbnail.Height), GraphicsUnit.Pixel);
            }
        }

        #endregion
    }
}
