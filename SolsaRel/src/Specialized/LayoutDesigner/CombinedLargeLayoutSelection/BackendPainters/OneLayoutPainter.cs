/*
 * Paints one layout entry from the top down: a centred caption, the layout picture scaled into the
 * content area, a frame image chosen by selection and hover, then up to two overlays. Everything
 * below the caption is moved down by FontHeight + 2 pixels. The drawing order is also the stacking
 * order, so the frame covers the picture's edges and both overlays sit on top of the frame.
 */
using System;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using System.Drawing;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using SolsaRel.General;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendPainters
	{
	internal static class OneLayoutPainter
		{
		public static void Paint(Graphics graphics, BackendLayoutWrapper info, int startX)
			{
			doPaint(graphics, info, new Point(startX, 0), info.State);
			}

		private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, ItemState state)
			{
			bool selected = state.HasFlag(ItemState.Selected);
			bool hover = state.HasFlag(ItemState.Hover);

			// A selected item gets the bold font, and a long caption stays on one line, trimmed
			// with an ellipsis inside the frame width.
			if (!String.IsNullOrWhiteSpace(info.UnderlyingInfo.Text))
				{
				var textLocation = new Rectangle(location.X, location.Y, ImageInfos.LayoutRahmenWidth, DimensionInfos.FontHeight + 2);
				using (var sf = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
				using (var brush = new SolidBrush(DimensionInfos.TextColor))
					graphics.DrawString(info.UnderlyingInfo.Text, selected ? DimensionInfos.FontBold : DimensionInfos.Font, brush, (RectangleF)textLocation, sf);
				}

			// This offset applies even when no caption was drawn, so the picture and frame of
			// every item start on the same row.
			location.Y += DimensionInfos.FontHeight + 2;

			// If neither image is set, the picture step is skipped and only the frame and overlays
			// are drawn.
			Image layoutImage = info.UnderlyingInfo.LayoutImage ?? info.UnderlyingInfo.NoVariantsImage;
			if (layoutImage != null)
				{
				Image layoutScaledAndCropped = LocalProducerImageScaler.ScaleAndCropImageBoundingBox(layoutImage, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height, true);
				try
					{
					graphics.DrawImage(layoutScaledAndCropped, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), 0, 0, layoutScaledAndCropped.Width, layoutScaledAndCropped.Height, GraphicsUnit.Pixel);
					}
				finally
					{
					// The scaled image is disposed even if drawing it throws.
					layoutScaledAndCropped?.Dispose();
					}
				}

			Image border = selected ? (hover ? ImageInfos.LayoutRahmenSelektiertHover : ImageInfos.LayoutRahmenSelektiert) : (hover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen);

			graphics.DrawImage(border, new Rectangle(location, border.Size), new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight), GraphicsUnit.Pixel);

			Image overlay = info.UnderlyingInfo.OverlayImage;
			if (overlay != null)
				{
				// The first overlay keeps its own size and is right-aligned in the content area.
				// With a content width of 200 and an overlay 32 wide, it starts 168 pixels past
				// the left padding.
				int @out = ImageInfos.LayoutInhaltSize.Width - overlay.Width;
				graphics.DrawImage(overlay, new Rectangle(@out + location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, overlay.Width, overlay.Height), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
				}
			overlay = info.UnderlyingInfo.OverlayImage2;
			if (overlay != null)
				{
				// The second overlay is stretched over the whole content area, whatever its own
				// size.
				graphics.DrawImage(overlay, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
				}
			}
		}
	}
