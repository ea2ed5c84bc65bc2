/*
 * Paints one layout tile: a fixed browser-frame bitmap, the layout's preview inside it and,
 * depending on the item's state flags, a hover layer with title and buttons, a selection frame and
 * a badge. Paint forwards to doPaint with the wrapper's own State. doPaint draws in a fixed order,
 * so each later layer covers the earlier ones. On hover, measured button sizes are written back
 * into the wrapper, so one paint fills them and later paints reuse them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using SolsaRel.Specialized.Custom;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendPainters
{
  internal static class OneLayoutPainter
  {
    /// <summary>
    /// Zeichnet ein Layout.
    /// </summary>
    /// <param name="graphics">Zeichen-Objekt.</param>
    /// <param name="clipRectangle">Element-Rechteck.</param>
    /// <param name="info">BaseDrawInfo.</param>
    /// <param name="start">Start-Punkt.</param>
    /// <param name="index">Index.</param>
    /// <param name="nextInfo">Nächstes InfoObj.</param>
    /// <param name="clientWidth">Client-Width.</param>
    /// <param name="showSelectButton">Zeige Selected-Button.</param>
    public static void Paint(Graphics graphics,
                             Rectangle clipRectangle,
                             BackendLayoutWrapper info,
                             Point start,
                             int index,
                             BackendLayoutWrapper nextInfo,
                             int clientWidth,
                             bool showSelectButton)
    {
      // The state passed on is read from info, so what is drawn follows info.State at the moment
      // of the call.
      doPaint(graphics, info, start, info.State, index, nextInfo, clientWidth, showSelectButton);
    }

    private static void doPaint(Graphics graphics,
                                BackendLayoutWrapper info,
                                Point location,
                                ItemState state,
                                int index,
                                BackendLayoutWrapper nextInfo,
                                int clientWidth,
                                bool showSelectButton)
    {
      // Selected and Hover are independent flags, so a hovered selected tile gets both the hover
      // buttons and the selection frame.
      var selected = state.HasFlag(ItemState.Selected);
      var hover = state.HasFlag(ItemState.Hover);
      // Preview, overlay and button positions below are all relative to the content area, whose
      // top-left corner lies this padding inside the tile location.
      var frameOffset = ImageInfos.LayoutInhaltPadding;

      // references as bitmaps
      var frame = NewWebsiteWizard2ResourcesHolder.Browser;

      // Feststehender Bildhintergrund wird nicht berechnet.
      graphics.DrawImage(frame, new Rectangle(location, frame.Size),
          new Rectangle(0, 0, frame.Width, frame.Height),
          GraphicsUnit.Pixel);

      // Preview auf Bildhintergrund
      var preview = info.GetImage();
      if (preview != null)
      {
        // The preview is scaled from its own size into the fixed content size regardless of aspect
        // ratio; a null image leaves the frame's inside as drawn.
        graphics.DrawImage(preview,
            // Top-Left Preview im Bildhintergrund
            new Rectangle(
                location.X + frameOffset.Left,
                location.Y + frameOffset.Top,
                ImageInfos.LayoutInhaltSize.Width,
                ImageInfos.LayoutInhaltSize.Height
                ),
            new Rectangle(0, 0, preview.Width, preview.Height),
            GraphicsUnit.Pixel);
      }

      Image overlay;
      if (hover)
      {
        // Bildhintergrund-Anteil hell drübergehen
        overlay = NewWebsiteWizard2ResourcesHolder.LayoutOverlay;
        // The overlay is drawn unscaled at the content origin, over the preview and under the
        // title and buttons.
        graphics.DrawImage(overlay,
            new Rectangle(
                location.X + frameOffset.Left,
                location.Y + frameOffset.Top,
                overlay.Width,
                overlay.Height),
            new Rectangle(0, 0, overlay.Width, overlay.Height),
            GraphicsUnit.Pixel);
      }

      if (hover)
      {
        // The title starts 80 px below the content top and is centered across the content width on
        // one line, ending in an ellipsis when too long.
        var textRectangle = new Rectangle(
            location.X + frameOffset.Left,
            location.Y + frameOffset.Top + 80,
            ImageInfos.LayoutInhaltSize.Width,
            ImageInfos.LayoutInhaltSize.Height);
        var format2 = new StringFormat(StringFormatFlags.NoWrap);

        format2.Alignment = StringAlignment.Center;
        format2.LineAlignment = StringAlignment.Near;
        format2.Trimming = StringTrimming.EllipsisCharacter;

        using (var brush = new SolidBrush(AppearanceInfos.TitleColor))
        {
          graphics.DrawString(info.UnderlyingInfo.Text,
              AppearanceInfos.TitleFont,
              brush,
              textRectangle,
              format2);
        }
        format2.Dispose();

        var formatLeft5 = new StringFormat(StringFormatFlags.NoWrap);
        formatLeft5.Alignment = StringAlignment.Near;
        formatLeft5.LineAlignment = StringAlignment.Near;
        formatLeft5.Trimming = StringTrimming.EllipsisCharacter;

        var imageEye = NewWebsiteWizard2ResourcesHolder.ButtonEye;
        // Sizes are measured only while either stored size is empty. Each width is the label width
        // plus 24 px of padding, and the preview width also adds the eye icon and a 6 px gap, e.g.
        // a 60 px label and 16 px icon give 60 + 24 + 16 + 6 = 106; the height is a fixed 28.
        if (info.PreviewButtonSize == Size.Empty
            ||
            info.SelectButtonSize == Size.Empty)
        {
          // When the select button is not shown its size stays empty, so this measuring block runs
          // again on each hovered paint.
          if (showSelectButton)
          {
            var sizef = graphics.MeasureString("Auswählen", AppearanceInfos.ButtonFont, location, formatLeft5);
            info.SelectButtonSize = new Size((int)sizef.Width + 24, 28);
          }

          var sizefPreview = graphics.MeasureString("Vorschau", AppearanceInfos.ButtonFont, location, formatLeft5);
          info.PreviewButtonSize = new Size((int)(sizefPreview.Width + 24 + imageEye.Width + 6), 28);
        }

        var selectButtonRectangle = Rectangle.Empty;
        if (showSelectButton)
        {
          // Pressed beats hover and hover beats normal when picking the tint for the shared button
          // bitmap.
          var colorizer = ImageColorizer.GetColoredAttributes(
              state.HasFlag(ItemState.PressedSelectButton)
                  ? AppearanceInfos.ButtonSelectColorPressed :
              state.HasFlag(ItemState.HoverSelectButton)
                  ? AppearanceInfos.ButtonSelectColorHover
                  : AppearanceInfos.ButtonSelectColorNormal);
          // SelectButtonRect is relative to the content area, so it is shifted by the tile
          // location plus the frame padding.
          selectButtonRectangle = info.SelectButtonRect;
          selectButtonRectangle.Offset(
              location.X + frameOffset.Left,
              location.Y + frameOffset.Top);
          // Both buttons share one bitmap drawn with the same cut margins; only the color
          // attributes differ.
          ScaledImageDrawHelper.DrawImage(graphics,
              NewWebsiteWizard2ResourcesHolder.GenericButton,
              ImageInfos.GenericButtonCutMargins,
              selectButtonRectangle,
              colorizer);
        }

        var previewButtonRectangle = info.PreviewButtonRect;
        previewButtonRectangle.Offset(
            location.X + frameOffset.Left,
            location.Y + frameOffset.Top);

        var previewAttributes = ImageColorizer.GetColoredAttributes(
            state.HasFlag(ItemState.PressedPreviewButton)
                ? AppearanceInfos.ButtonPreviewColorPressed :
            state.HasFlag(ItemState.HoverPreviewButton)
                ? AppearanceInfos.ButtonPreviewColorHover
                : AppearanceInfos.ButtonPreviewColorNormal);
        ScaledImageDrawHelper.DrawImage(graphics,
            NewWebsiteWizard2ResourcesHolder.GenericButton,
            ImageInfos.GenericButtonCutMargins,
            previewButtonRectangle,
            previewAttributes);

        if (showSelectButton)
        {
          // The label starts 12 px right of and 4 px below the button corner; its box is the
          // stored button size, so the ellipsis only shows when the label is wider than that.
          var textRect2 = new Rectangle(
              selectButtonRectangle.Left + 12,
              selectButtonRectangle.Top + 4,
              info.SelectButtonSize.Width,
              info.SelectButtonSize.Height
              );
          using (var brush = new SolidBrush(AppearanceInfos.ButtonTextColor))
          {
            graphics.DrawString("Auswählen",
                AppearanceInfos.ButtonFont,
                brush,
                textRect2,
                formatLeft5);
          }
        }

        // The preview label is pushed past the eye icon by the same 12 px inset, icon width and 6
        // px gap that were added when measuring the button.
        var textRect1 = new Rectangle(
            previewButtonRectangle.Left + 12 + imageEye.Width + 6,
            previewButtonRectangle.Top + 4,
            info.PreviewButtonSize.Width,
            info.PreviewButtonSize.Height
            );
        using (var brush = new SolidBrush(AppearanceInfos.ButtonTextColor))
        {
          graphics.DrawString("Vorschau",
              AppearanceInfos.ButtonFont,
              brush,
              textRect1,
              formatLeft5);
        }
        formatLeft5.Dispose();

        // The eye is centered in the 28 px button height, e.g. a 16 px icon gets (28 - 16) / 2 = 6
        // px top offset, and is tinted with the button text color.
        var eyeRect = new Rectangle(
            previewButtonRectangle.Left + 12,
            previewButtonRectangle.Top + (28 - imageEye.Height) / 2,
            imageEye.Width,
            imageEye.Height
            );
        graphics.DrawImage(imageEye,
            eyeRect,
            0, 0, imageEye.Width, imageEye.Height,
            GraphicsUnit.Pixel, ImageColorizer.GetColoredAttributes(AppearanceInfos.ButtonTextColor));
      }

      if (selected)
      {
        // Rahmen mit Transparenz drübergehen, proportional leicht nach links/unten versetzt
        var tempSelected = NewWebsiteWizard2ResourcesHolder.SelectionFrame;
        // The selection frame is placed by its own fixed offset from the tile location, not by the
        // content padding, and lies over the hover layer.
        graphics.DrawImage(tempSelected,
            new Rectangle(
                location.X + ImageInfos.SelectionLeftUpperOffset.X,
                location.Y + ImageInfos.SelectionLeftUpperOffset.Y,
                tempSelected.Width,
                tempSelected.Height),
            new Rectangle(0, 0, tempSelected.Width, tempSelected.Height),
            GraphicsUnit.Pixel);
      }

      var badge = info.GetBadgeImage();
      if (badge != null)
      {
        // The badge is drawn last and anchored at the top-right: its left edge is the frame width
        // minus the right offset minus the badge width, e.g. 300 - 10 - 40 = 250 px from
        // location.X.
        graphics.DrawImage(badge,
            new Rectangle(
                location.X + ImageInfos.LayoutRahmenWidth - ImageInfos.BadgeRightUpperOffset.X - badge.Width,
                location.Y + ImageInfos.BadgeRightUpperOffset.Y,
                badge.Width,
                badge.Height),
            new Rectangle(0, 0, badge.Width, badge.Height),
            GraphicsUnit.Pixel);
      }
    }
  }
}
