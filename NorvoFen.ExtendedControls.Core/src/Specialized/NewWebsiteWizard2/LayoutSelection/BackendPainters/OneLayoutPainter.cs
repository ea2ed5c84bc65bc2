/*
 * Draws one layout tile of the layout selection grid in a fixed back-to-front order: drop shadow,
 * layout screenshot, hover overlay, title, preview button, selection frame and badge. Each later
 * layer covers the earlier ones. Images and colors come from the current skin in
 * ProducerSkinManager. Positions are offsets from the tile's top-left point plus the fixed padding
 * and sizes in ImageInfos. The wrapper carries the state flags that turn the optional layers on.
 * It also holds two per-item values that painting fills lazily: the scaled screenshot and the
 * measured preview button size.
 */
#region uses

using System;
using System.Drawing;
using System.Drawing.Imaging;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendPainters {
    internal static class OneLayoutPainter {
        /// <summary>
        /// Entry point for one tile: the wrapper's own State decides hover and selection, and start
        /// becomes the tile's top-left corner for every layer drawn below.
        /// </summary>
        public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, Point start, int index, BackendLayoutWrapper nextInfo, int clientWidth) {
            doPaint(graphics, info, start, info.State, index, nextInfo, clientWidth);
        }

        /// <summary>
        /// Reads the skin once for colors and fonts, then draws the layers in sequence; the order
        /// of the blocks below is the z-order of the tile.
        /// </summary>
        private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, BackendViewInfos.ItemState state, int index, BackendLayoutWrapper nextInfo, int clientWidth) {
            var skin = ProducerSkinManager.Instance.CurrentSkin;
            var the = skin.LayoutSelectionAppearanceInfos;
            // Selected, Hover and the preview-button flags are independent bits, so a tile can be
            // selected and hovered at once and gets both layers.
            var selected = state.HasFlag(BackendViewInfos.ItemState.Selected);
            var hover = state.HasFlag(BackendViewInfos.ItemState.Hover);

            var padding = ImageInfos.LayoutInhaltPadding;

                       // The shadow is drawn first at its native size from the tile origin, so the
                       // screenshot and frame later sit on top of it.
                       var shadowImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ShadowAroundScreenshot;
                        graphics.DrawImage(shadowImage, 
                            new Rectangle(location, shadowImage.Size), 
                            new Rectangle(0, 0, shadowImage.Width, shadowImage.Height),
                            GraphicsUnit.Pixel);

            // A null image skips only the screenshot layer; title, overlay, button and frame are
            // still drawn.
            var layoutImage = info.GetImage();
            // might be null of the preconfigured layouts
            if (layoutImage != null) {
                var targetRectangle = new Rectangle(
                    location.X + padding.Left, 
                    location.Y + padding.Top, 
                    ImageInfos.LayoutInhaltSize.Width, 
                    ImageInfos.LayoutInhaltSize.Height
                );

                // if we don't allow cropping we DONT draw the image that would crop a little
                if (!info.UnderlyingInfo.AllowCrop || targetRectangle.Size == layoutImage.Size) {
                    // Direct path: the whole source image is stretched into the fixed content
                    // rectangle, so an image of a different size is distorted rather than cropped.
                    graphics.DrawImage(
                        layoutImage,
                        targetRectangle,
                        new Rectangle(
                            0,
                            0,
                            layoutImage.Width,
                            layoutImage.Height
                        ),
                        GraphicsUnit.Pixel
                    );
                }
                else {
                    // we got it already cached? 
                    var cached = info.ImageCache;
                    // The cached bitmap is rebuilt when none exists yet or when the target size
                    // has changed; the old one is disposed before being replaced so it is not
                    // leaked.
                    if (cached == null || cached.Size != targetRectangle.Size) {
                        if (cached != null) {
                            cached.Dispose();
                        }
                        // The scaler receives a clone of the layout image and writes its result
                        // into the wrapper's ImageCache, which later paints of the same tile
                        // reuse.
                        info.ImageCache =
                            LocalProducerImageScaler.ScaleAndCropImageBoundingBox(
                                (Bitmap)layoutImage.Clone(),
                                targetRectangle.Width,
                                targetRectangle.Height,
                                false,
                                true,
                                false
                            );
                        // Re-read after the rebuild so the draw below always uses the fresh
                        // bitmap.
                        cached = info.ImageCache;
                    }
                    graphics.DrawImage(
                        cached,
                        targetRectangle,
                        new Rectangle(
                            0,
                            0,
                            cached.Width,
                            cached.Height
                        ),
                        GraphicsUnit.Pixel
                    );
                }
            }

            // The overlay is placed at the padded content origin at its own size, on top of the
            // screenshot.
            if (hover) {
                var hoverImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.LayoutOverlay;
                graphics.DrawImage(hoverImage, 
                    new Rectangle(location.X + padding.Left, location.Y + padding.Top, hoverImage.Width, hoverImage.Height),
                    new Rectangle(0,0, hoverImage.Width, hoverImage.Height),
                    GraphicsUnit.Pixel);
            }

            // Title of that layout which can be printed to the image
            var stringRect = new Rectangle(
                location.X + padding.Left - 2,
                location.Y + padding.Top + 465,
                ImageInfos.LayoutInhaltSize.Width,
                ImageInfos.LayoutInhaltSize.Height
            );
            // NoWrap with ellipsis trimming keeps the title on one line, cut with "…" when it is
            // wider than the rectangle; the rectangle starts 465 pixels below the padded content
            // top.
            using var format = new StringFormat(StringFormatFlags.NoWrap) {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Near,
                Trimming = StringTrimming.EllipsisCharacter
            };

            // string is simple
            using (var brush = new SolidBrush(the.TitleColor)) {
                // Hyphens in the title are swapped for en dashes before drawing.
                graphics.DrawString(
                    info.UnderlyingInfo.Text.Replace("-", "–"),
                    the.TitleFont,
                    brush,
                    stringRect,
                    format
                );
            }

            // The preview button appears only while the tile is hovered and the layout allows it.
            if (hover && info.UnderlyingInfo.ShowHoverButton) {
                var text = "Vorschau".ToUpperInvariant();

                using var formatButton = new StringFormat(StringFormatFlags.NoWrap) {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Near,
                    Trimming = StringTrimming.EllipsisCharacter
                };

                var image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ButtonEye;

                // Pressed wins over hover, and hover wins over normal, when several button flags
                // are set.
                var buttonColor = info.State.HasFlag(BackendViewInfos.ItemState.PressedPreviewButton) ? the.ButtonPreviewColorPressed :
                    info.State.HasFlag(BackendViewInfos.ItemState.HoverPreviewButton) ? the.ButtonPreviewColorHover : the.ButtonPreviewColorNormal;

                // Size.Empty marks "not measured yet", so the text is measured once per wrapper
                // and reused on later paints.
                if (info.PreviewButtonSize == Size.Empty) {
                    // Caching information about an important value that never changes...
                    var s = TextMeasurer.MeasureDisplayStringWidth(graphics, text, the.ButtonFont, formatButton);
                    // Width is text width + 12 px left and right margin + icon width + 6 px gap;
                    // e.g. 60 px text with a 16 px icon gives 60 + 24 + 16 + 6 = 106, and the
                    // height is fixed at 24.
                    info.PreviewButtonSize = new Size((int)(s + 2 * 12 + image.Width + 6), 24);
                }

                // PreviewButtonRect is moved by the tile origin plus padding, so it is treated as
                // relative to the content area.
                var buttonRect = info.PreviewButtonRect;
                buttonRect.Offset(location.X + padding.Left, location.Y + padding.Top);

                // The button background image is tinted with the state color picked above and
                // drawn scaled into the button rectangle with the cut margins.
                var imgAttr = ImageColorizer.GetColoredAttributes(buttonColor);

                // Drawing the whole box around the button
                ScaledImageDrawHelper.DrawImage(
                    graphics,
                    ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.GenericButton,
                    ImageInfos.GenericButtonCutMargins,
                    buttonRect,
                    imgAttr
                );

                // string is simple
                var stringRectButtonText = new Rectangle(
                    buttonRect.Left + 12 + (int)image.Width + 6,
                    buttonRect.Top + 4,
                    info.PreviewButtonSize.Width,
                    info.PreviewButtonSize.Height
                );

                var brush = ProducerSkinManager.Instance.GetUntranslatedBrush(the.ButtonTextColor);
                graphics.DrawString(
                    text,
                    the.ButtonFont,
                    brush,
                    stringRectButtonText,
                    formatButton
                );

                // Icon sits 12 px in from the button's left edge and is centered in the 24 px
                // height, e.g. a 16 px icon gets (24 − 16) / 2 = 4 px above it; the label starts
                // after the icon plus a 6 px gap, 4 px below the top.
                var stringRectButtonIcon = new Rectangle(
                    // left edge button plus margin of button plus padding of text in button
                    buttonRect.Left + 12,
                    // top edge of button plus a minimum border of 4px above and below the vertically centered image
                    buttonRect.Top + (24 - (int)image.Height) / 2,
                    (int)image.Width,
                    (int)image.Height
                );

                // The colorized copy is created for each paint and disposed right after drawing.
                using (var coloredImage = ImageColorizingHelper.ColorizeImage(image, the.ButtonTextColor, null)) {
                    graphics.DrawImage(coloredImage, stringRectButtonIcon, 0, 0, (int)image.Width, (int)image.Height, GraphicsUnit.Pixel);
                }
            }

            // The selection frame uses its own offset from the unpadded tile origin, so it can
            // reach outside the content area.
            if (selected) {
                var selectionImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.SelectionFrame;
                graphics.DrawImage(selectionImage, 
                    new Rectangle(
                        location.X + ImageInfos.SelectionLeftUpperOffset.X, 
                        location.Y + ImageInfos.SelectionLeftUpperOffset.Y, 
                        selectionImage.Width, 
                        selectionImage.Height
                    ),
                    new Rectangle(0,0, selectionImage.Width, selectionImage.Height),
                    GraphicsUnit.Pixel);
            }

            // The badge is right-aligned: its left edge is the frame width minus the right offset
            // minus the badge width, measured from the tile's left edge.
            var badgeImage = info.GetBadgeImage();
            if (badgeImage != null) {
                graphics.DrawImage(badgeImage,
                    new Rectangle(
                        location.X + ImageInfos.LayoutRahmenWidth - ImageInfos.BadgeRightUpperOffset.X - badgeImage.Width,
                        location.Y + ImageInfos.BadgeRightUpperOffset.Y,
                        badgeImage.Width,
                        badgeImage.Height
                    ),
                    new Rectangle(0, 0, badgeImage.Width, badgeImage.Height),
                    GraphicsUnit.Pixel);
            }
        }
    }
}
