/*
 * Paints one widget cell: a background and border that depend on its state, a scaled image and a
 * one-line caption. Paint picks the SVG or bitmap route by the widget's image kind. Both routes
 * take the cell width from the row info's width result and the height from the widget's row, and
 * both read colors from the current skin. Selected takes precedence over hover in every color
 * choice. SVG images are colorized into bitmaps kept in the caller's cache, while bitmaps are
 * scaled and drawn directly with a thin outline.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Svg;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendPainters
{
    internal static class OneWidgetPainter
    {
        /// <summary>
        /// The image box is width - 29 by height - 44 (22 for the caption, 12 for top padding, 10
        /// for the gap), so a 200 by 260 cell gives 171 by 216. The bitmap is top-aligned 12 pixels
        /// down.
        /// </summary>
        private static void doPaintBitmapImage(Graphics graphics, BackendWidgetInfoWrapper info, WidgetRowHeightInfo rowHeights, Point location)
        {
            var manager = ProducerSkinManager.Instance;
            var appearance = manager.CurrentSkin.WidgetSelectionAppearanceInfos;
            var state = info.State;

            bool isSelected = state.HasFlag(ItemState.Selected);
            bool isHovering = state.HasFlag(ItemState.Hover);

            int width = rowHeights.WidthResult.WidgetWidth;
            int height = rowHeights.GetRowHeight(info.Index).Height;
            var size = new Size(width, height);

            var r = new Rectangle(location, size);

            // Idle widgets get no fill or border; only selected or hovered widgets do.
            if (isSelected || isHovering)
            {
                var backgroundColor = isSelected ? appearance.BitmapSelectedBackgroundColor : appearance.BitmapHoverBackgroundColor;
                var backgroundBrush = manager.GetUntranslatedBrush(backgroundColor);
                graphics.FillRectangle(backgroundBrush, r);

                var borderColor = isSelected ? appearance.BitmapSelectedBorderColor : appearance.BitmapHoverBorderColor;
                var borderPen = manager.GetUntranslatedPen(borderColor);
                // A GDI+ outline reaches one pixel past the width and height, so shrinking by one
                // keeps the border inside r.
                graphics.DrawRectangle(borderPen, new Rectangle(r.Left, r.Top, r.Width-1, r.Height-1));
            }

            var image = info.GetBitmapImage();

            var maxBoundingBoxSize = new Size(
                width - DimensionInfos.SvgWidgetInnerPadding.Horizontal,
                (height - 22 /* StringHeight */)
                - DimensionInfos.SvgWidgetInnerPadding.Top
                - 10 /* DistanceTextToWidgetY */);

            var scaledSize = ImageScaler.CalculateNewSize(image.Size, maxBoundingBoxSize, withUpscale: false);

            // Centers horizontally: a 150-pixel image in a 200-pixel cell starts 25 pixels in.
            var destRect = new Rectangle(
                location.X + (width - scaledSize.Width)/2,
                location.Y + DimensionInfos.BitmapWidgetInnerPadding.Top,
                scaledSize.Width,
                scaledSize.Height);

            // Interpolation and compositing modes are saved and restored so that later drawing on
            // the same Graphics is unaffected.
            var oldInterpMode = graphics.InterpolationMode;
            var oldCompMode = graphics.CompositingMode;

            graphics.InterpolationMode = InterpolationMode.Bilinear;
            // SourceCopy writes the image pixels, alpha included, over the destination instead of
            // blending them.
            graphics.CompositingMode = CompositingMode.SourceCopy;
            graphics.DrawImage(image, destRect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            graphics.InterpolationMode = oldInterpMode;
            graphics.CompositingMode = oldCompMode;

            // The percentage is truncated: a 400-pixel-wide image drawn 150 wide gives (1 - 0.375)
            // * 100 = 62.5, which is logged as 62.
            LogCentral
                .Current
                .Info($"[One Widget Painter, Bitmap] Widget '{info.UnderlyingInfo.Text}': Scaling image from {image.Width}x{image.Height}px to {destRect.Width}x{destRect.Height}px. Reducing by {(int)((1d - (destRect.Width / ((float)image.Width))) * 100d)}%.");

            var borderRect = new Rectangle(destRect.Left, destRect.Top, destRect.Width - 1, destRect.Height - 1);
            // This thin outline around the image is drawn in every state, idle included.
            graphics.DrawRectangle(ProducerSkinManager.Instance.GetUntranslatedPen(appearance.BitmapThinBorderAlways), borderRect);

            if (!string.IsNullOrWhiteSpace(info.UnderlyingInfo.Text))
            {
                // The caption band starts 22 pixels above the bottom of the cell; NoWrap with
                // ellipsis trimming keeps it to one line and cuts long text with an ellipsis.
                var stringDrawRect = new Rectangle(location.X, location.Y + height - 22, width, height - 22);
                using (var format = new StringFormat(StringFormatFlags.NoWrap))
                {
                    format.Alignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;

                    var textColor = isSelected ? appearance.SelectedTextColor : (isHovering ? appearance.HoverTextColor : appearance.NormalTextColor);
                    graphics.DrawString(info.UnderlyingInfo.Text, appearance.FontSmall, manager.GetUntranslatedBrush(textColor), stringDrawRect, format);
                }
            }
        }
        /// <summary>
        /// Uses the same cell layout as the bitmap route, but renders the image to the box in the
        /// state's color and centers it vertically below the 12-pixel top padding: a 216-high box
        /// and a 100-high image put it at 58 + 12 = 70.
        /// </summary>
        private static void doPaintSvgImage(Graphics graphics, BackendWidgetInfoWrapper info, WidgetRowHeightInfo rowHeights, Point location, ImageCache imageCache)
        {
            var manager = ProducerSkinManager.Instance;
            var appearance = manager.CurrentSkin.WidgetSelectionAppearanceInfos;
            var state = info.State;

            bool isSelected = state.HasFlag(ItemState.Selected);
            bool isHovering = state.HasFlag(ItemState.Hover);

            int width = rowHeights.WidthResult.WidgetWidth;
            int height = rowHeights.GetRowHeight(info.Index).Height;
            var size = new Size(width, height);

            var r = new Rectangle(location, size);

            if (isSelected || isHovering)
            {
                var backgroundColor = isSelected ? appearance.SvgSelectedBackgroundColor : appearance.SvgHoverBackgroundColor;
                var backgroundBrush = manager.GetUntranslatedBrush(backgroundColor);
                graphics.FillRectangle(backgroundBrush, r);

                var borderColor = isSelected ? appearance.SvgSelectedBorderColor : appearance.SvgHoverBorderColor;
                var borderPen = manager.GetUntranslatedPen(borderColor);
                graphics.DrawRectangle(borderPen, new Rectangle(r.Left, r.Top, r.Width-1, r.Height-1));
            }

            var svgImageColor = isSelected ? appearance.SvgSelectedImageColor : (isHovering ? appearance.SvgHoverImageColor : appearance.SvgNormalImageColor);
            var imageMaxBoundingBoxSize = new Size(
                width - DimensionInfos.SvgWidgetInnerPadding.Horizontal,
                (height - 22 /* StringHeight */)
                - DimensionInfos.SvgWidgetInnerPadding.Top
                - 10 /* DistanceTextToWidgetY */);

            // The image background follows the cell fill, or the canvas color when idle; because
            // the copy replaces pixels, this keeps the image area matching the fill around it.
            var imageBackgroundColor = isSelected ? appearance.SvgSelectedBackgroundColor : (isHovering ? appearance.SvgHoverBackgroundColor : appearance.CanvasBackgroundColor);

            var svgImage = (SvgImage)info.UnderlyingInfo.SvgImage;

            // Each combination of state color, box size and background is rendered once and then
            // reused from the cache on later paints.
            var image = cachedDrawSvgImageToBitmap(info, svgImage, svgImageColor, imageMaxBoundingBoxSize, imageBackgroundColor, imageCache);
            var destRect = new Rectangle(
                location.X + (width - image.Width)/2,
                location.Y + ((imageMaxBoundingBoxSize.Height - image.Height) / 2 /* acts as center */) + DimensionInfos.SvgWidgetInnerPadding.Top,
                image.Width,
                image.Height);

            var oldInterpMode = graphics.InterpolationMode;
            var oldCompMode = graphics.CompositingMode;

            graphics.InterpolationMode = InterpolationMode.Bilinear;
            graphics.CompositingMode = CompositingMode.SourceCopy;
            graphics.DrawImage(image, destRect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            graphics.InterpolationMode = oldInterpMode;
            graphics.CompositingMode = oldCompMode;
            // Compares the SVG's own width with the rendered bitmap's width, truncated to a whole
            // percent.
            LogCentral
                .Current
                .Info($"[One Widget Painter, SVG] Widget '{info.UnderlyingInfo.Text}': Scaling image from {svgImage.Width}x{svgImage.Height}px to {destRect.Width}x{destRect.Height}px. Reducing by {(int)((1d - (image.Width / ((double)svgImage.Width))) * 100d)}%.");

            if (!string.IsNullOrWhiteSpace(info.UnderlyingInfo.Text))
            {
                var stringDrawRect = new Rectangle(location.X, location.Y + height - 22, width, height - 22);
                using (var format = new StringFormat(StringFormatFlags.NoWrap))
                {
                    format.Alignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;

                    var textColor = isSelected ? appearance.SelectedTextColor : (isHovering ? appearance.HoverTextColor : appearance.NormalTextColor);
                    graphics.DrawString(info.UnderlyingInfo.Text, appearance.FontSmall, manager.GetUntranslatedBrush(textColor), stringDrawRect, format);
                }
            }
        }

        /// <summary>
        /// The key joins widget index, image color, box size and background color, so a state
        /// change or resize makes a separate entry. The SVG object itself is not part of the key,
        /// so entries are told apart by index only.
        /// </summary>
        private static Image cachedDrawSvgImageToBitmap(
            BackendWidgetInfoWrapper info,
            SvgImage svgImage,
            Color svgColor,
            Size imageMaxBoundingBoxSize,
            Color imageBackgroundColor,
            ImageCache imageCache)
        {
            string cacheKey = $"{info.Index}-{svgColor.ToArgb()}-{imageMaxBoundingBoxSize.Width}-{imageMaxBoundingBoxSize.Height}-{imageBackgroundColor.ToArgb()}";

            var cachedImage = imageCache.Get(cacheKey);
            if (cachedImage != null)
                return cachedImage;

            // On a miss the colorized bitmap is built and stored before it is returned, so later
            // calls with the same key find it.
            var img = ImageColorizingHelper.ColorizeImageBoundingBox(svgImage, svgColor, imageMaxBoundingBoxSize, imageBackgroundColor, false);
            imageCache.Put(cacheKey, img);
            return img;
        }

        public static void Paint(
            Graphics graphics,
            BackendWidgetInfoWrapper info,
            WidgetRowHeightInfo rowHeights,
            Point startlocation,
            ImageCache imageCache)
        {
            // -- what kind of image are we painting?
            if (info.IsSvgImage())
            {
                // -- SVG
                doPaintSvgImage(graphics, info, rowHeights, startlocation, imageCache);
            }
            else
            {
                // Anything not reported as SVG takes this route, which expects GetBitmapImage to
                // return an image.
                doPaintBitmapImage(graphics, info, rowHeights, startlocation);
            }
        }
    }
}
