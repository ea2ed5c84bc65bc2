/*
 * Renders one header entry: first a frame image chosen from the item's Selected and Hover flags,
 * then the trimmed title centred in the content area. A fallback text is used when the title is
 * blank. Paint places the entry at the given x on the top edge (y = 0) and passes the wrapper's
 * own State to doPaint.
 */
using System.Windows.Forms;
using System.Drawing;
using BackendInfoWrapper = SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos.BackendTabItemWrapper;
using BackendTopSelectionDimensions = SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendPainters
{
   internal static class OneHeaderItemPainter
   {
      public static void Paint(Graphics graphics, BackendInfoWrapper info, int startX, string emptyText)
      {
         // info and its UnderlyingInfo must be non-null, since both State and Title are read from
         // them.
         doPaint(graphics, info, new Point(startX, 0), info.State, emptyText);
      }

      private static void doPaint(Graphics graphics, BackendInfoWrapper info, Point location, BackendViewInfos.ItemState state, string emptyText)
      {
         // The two flags combine into four variants (plain, hover, selected, selected with hover).
         // The same four variants pick both the frame image and the text colour.
         bool selected = state.HasFlag(BackendViewInfos.ItemState.Selected);
         bool hover = state.HasFlag(BackendViewInfos.ItemState.Hover);

         var rectangleImage = selected
            ? (hover
               ? BackendTopSelectionDimensions.ImageInfos.LayoutRahmenSelektiertHover
               : BackendTopSelectionDimensions.ImageInfos.LayoutRahmenSelektiert)
            : (hover
               ? BackendTopSelectionDimensions.ImageInfos.LayoutRahmenHover
               : BackendTopSelectionDimensions.ImageInfos.LayoutRahmen);

         // Zeichne Rectangle-Background für den Text:
         graphics.DrawImage(rectangleImage, new Rectangle(location, rectangleImage.Size), new Rectangle(0, 0, BackendTopSelectionDimensions.ImageInfos.LayoutRahmenWidth, BackendTopSelectionDimensions.ImageInfos.LayoutRahmenHeight), GraphicsUnit.Pixel);

         // Zeichne den Text
         string text = info.UnderlyingInfo.Title ?? string.Empty;
         // Trimming before the check means a title made only of spaces counts as empty and is
         // replaced by emptyText.
         text = text.Trim();
         if (string.IsNullOrWhiteSpace(text))
         {
            text = emptyText;
         }
         // emptyText may itself be null or blank, in which case only the frame is drawn.
         if (!string.IsNullOrWhiteSpace(text))
         {
            // The font depends only on selection; hover changes the colour alone.
            var font = selected
               ? BackendTopSelectionDimensions.ImageInfos.FontSelected
               : BackendTopSelectionDimensions.ImageInfos.Font;

            var color = selected
               ? (hover
                  ? BackendTopSelectionDimensions.ImageInfos.SelectedHoverTextColor
                  : BackendTopSelectionDimensions.ImageInfos.SelectedNormalTextColor)
               : (hover
                  ? BackendTopSelectionDimensions.ImageInfos.UnselectedHoverTextColor
                  : BackendTopSelectionDimensions.ImageInfos.UnselectedNormalTextColor);

            // The text box is offset from the entry's location by the padding and has a fixed
            // size. For example, a location x of 100 with a left padding of 8 puts its left edge
            // at 108.
            Rectangle textRectangle = new Rectangle(location.X + BackendTopSelectionDimensions.ImageInfos.LayoutInhaltPadding.Left, location.Y + BackendTopSelectionDimensions.ImageInfos.LayoutInhaltPadding.Top, BackendTopSelectionDimensions.ImageInfos.LayoutInhaltSize.Width, BackendTopSelectionDimensions.ImageInfos.LayoutInhaltSize.Height);

            // The text is a single line centred both ways, and overlong titles end in an ellipsis.
            // PreserveGraphicsClipping keeps any clip region already set on graphics.
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;

            TextRenderer.DrawText(graphics, text, font, textRectangle, color, flags);
         }
      }
   }
}
