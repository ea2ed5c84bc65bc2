/*
 * Draws one header item at the given x position with top 0: a frame image chosen by the item's
 * selected and hover flags, then its title centred inside the content area. Paint passes the
 * item's own State to doPaint, which takes the images, fonts and colours from ImageInfos and the
 * current skin.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendPainters;

internal static class OneHeaderItemPainter
{
    #region public method

    public static void Paint(Graphics graphics, BackendTabItemWrapper info, int startX, string emptyText)
    {
        doPaint(graphics, info, new Point(startX, 0), info.State, emptyText);
    }

    #endregion public method

    #region private method

    private static void doPaint(Graphics graphics, BackendTabItemWrapper info, Point location, ItemState state, string emptyText)
    {
        // Hier legen wir fest, ob wir im Hover-Zustand sind, oder nicht:
        bool isSelected = state.HasFlag(ItemState.Selected);
        // Selected and hover are independent flags, so each of the four combinations below picks
        // its own frame image and text colour.
        bool isMouseOver = state.HasFlag(ItemState.Hover);

        // Den Rahmen ziehen:
        var bg = isSelected ?
            isMouseOver ?
                ImageInfos.LayoutRahmenSelektiertHover :
                ImageInfos.LayoutRahmenSelektiert :
            isMouseOver ?
                ImageInfos.LayoutRahmenHover :
                ImageInfos.LayoutRahmen;

        // The source rectangle is fixed to the frame dimensions while the target uses the image's
        // own size, so the frame is scaled if these differ.
        graphics.DrawImage(
            image: bg,
            destRect: new Rectangle(location, bg.Size),
            srcRect: new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight),
            srcUnit: GraphicsUnit.Pixel);

        // Jetzt noch den Text zeichnen:
        var text = info.UnderlyingInfo!.Title ?? "";
        // A missing or whitespace-only title becomes emptyText; if that is also blank, only the
        // frame is drawn.
        text = text.Trim();
        if (string.IsNullOrWhiteSpace(text))
        {
            text = emptyText;
        }

        if (!string.IsNullOrWhiteSpace(text))
        {
            var dims = ProducerSkinManager.Instance.CurrentSkin.TopSelectionAppearanceInfos;
            // Selected items use their own font; the text colour again depends on both flags.
            var f = isSelected ? dims.FontSelected : dims.Font;
            var fColor = isSelected ?
                isMouseOver ? dims.SelectedHoverTextColor : dims.SelectedNormalTextColor :
                isMouseOver ? dims.UnselectedHoverTextColor : dims.UnselectedNormalTextColor;
            var bounds = new Rectangle(
                x: location.X + ImageInfos.LayoutInhaltPadding.Left,
                y: location.Y + ImageInfos.LayoutInhaltPadding.Top,
                width: ImageInfos.LayoutInhaltSize.Width,
                height: ImageInfos.LayoutInhaltSize.Height);

            // Text is clipped to the content rectangle shifted by the content padding, centred
            // both ways on one line, with an ellipsis when too long.
            TextRenderer.DrawText(
                dc: graphics,
                text: text,
                font: f,
                bounds: bounds,
                foreColor: fColor,
                flags: TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
        }
    }

    #endregion private method
}
