/*
 * Draws one layout tile whose top edge is at y 0 and whose left edge is at startX. The item's
 * Selected/Hover state and the current skin decide the colors, fonts and frame images. The tile is
 * built top-down: an optional name row, then the preview cropped into the content area, then the
 * state-dependent frame, and last two optional overlays. Each step paints over the ones before it.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendPainters
{
	/// <summary>
	/// Paints one layout tile: its name above, the framed preview below, then the overlays.
	/// </summary>
	internal static class OneLayoutPainter
	{
		public static void Paint(Graphics graphics, BackendLayoutWrapper info, int startX)
		{
			doPaint(graphics, info, new Point(startX, 0), info.State);
		}

		private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, ItemState state)
		{
			var appearance = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos;
			var selected = state.HasFlag(ItemState.Selected);
			var hover = state.HasFlag(ItemState.Hover);

			if (!string.IsNullOrWhiteSpace(info.UnderlyingInfo.Text))
			{
				var textLocation = new Rectangle(location.X, location.Y, ImageInfos.LayoutRahmenWidth, DimensionInfos.FontHeight + DimensionInfos.DistanceTextToLayoutY);
				// The name is centered on one line as wide as the frame; a longer name is cut with
				// an ellipsis, not wrapped.
				using var sf = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
				// Selected takes precedence over Hover when both flags are set; only Selected
				// switches the font.
				using var brush = new SolidBrush(selected ? appearance.LayoutTextColorSelected : hover ? appearance.LayoutTextColorHover : appearance.LayoutTextColorNormal);
				graphics.DrawString(info.UnderlyingInfo.Text, selected ? appearance.LayoutNameSelectedFont : appearance.LayoutNameNormalFont, brush, textLocation, sf);
			}

			// The text row's height is skipped even when no name was drawn, so every frame starts
			// at the same y, the vertical range OneCombinedItemViewInfo.HitTest accepts.
			location.Y += DimensionInfos.FontHeight + DimensionInfos.DistanceTextToLayoutY;

			var layoutImage = info.UnderlyingInfo.LayoutImage ?? info.UnderlyingInfo.NoVariantsImage;
			if (layoutImage != null)
			{
				// The scaled result is disposed by the using as soon as it has been drawn.
				using var scaled = LocalProducerImageScaler.ScaleAndCropImageBoundingBox(layoutImage, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height, true);
				graphics.DrawImage(scaled, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), 0, 0, scaled.Width, scaled.Height, GraphicsUnit.Pixel);
			}

			// The frame is drawn after the preview so it covers the preview's edges, stretched to
			// LayoutRahmenWidth by LayoutRahmenHeight.
			var border = selected ? ImageInfos.LayoutRahmenSelektiert : hover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen;
			graphics.DrawImage(border, new Rectangle(location, new Size(ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight)), new Rectangle(0, 0, border.Width, border.Height), GraphicsUnit.Pixel);

			var overlay = info.UnderlyingInfo.OverlayImage;
			if (overlay != null)
			{
				// Right-aligns the first overlay in the content area at its natural size: with a
				// content width of 200 and an overlay 60 wide, x is 140, then offset by the tile's
				// left edge and the left padding.
				var x = ImageInfos.LayoutInhaltSize.Width - overlay.Width;
				graphics.DrawImage(overlay, new Rectangle(x + location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, overlay.Width, overlay.Height), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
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
