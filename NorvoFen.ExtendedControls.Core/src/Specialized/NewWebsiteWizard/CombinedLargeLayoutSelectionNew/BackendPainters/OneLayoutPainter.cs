/*
 * Paints one layout tile at a given point, in stacking order. The preview image is stretched into
 * the padded content area first. Next comes a frame image chosen from the selected and hover
 * flags. The overlay is drawn at its own size in the top-right corner of the content area. Last,
 * and only while hovered, the layout text is centered over the content area. Each later draw
 * covers the ones before it.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendPainters
{
	internal static class OneLayoutPainter
	{
		public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, Point start)
		{
			doPaint(graphics, info, start, info.State);
		}

		private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, ItemState state)
		{
			bool flagSelected = state.HasFlag(ItemState.Selected);
			bool flagHot = state.HasFlag(ItemState.Hover);
			// Bild
			Image image = info.GetImage();
			if (image != null)
			{
				// The preview is stretched to the content size whatever its own pixel size is.
				graphics.DrawImage(image, new Rectangle(
					location.X + ImageInfos.LayoutInhaltPadding.Left,
					location.Y + ImageInfos.LayoutInhaltPadding.Top,
					ImageInfos.LayoutInhaltSize.Width,
					ImageInfos.LayoutInhaltSize.Height),
					new Rectangle(0, 0, image.Width, image.Height),
					GraphicsUnit.Pixel);
			}
			// Rahmen
			Image rahmen = flagSelected
				? (flagHot ? ImageInfos.LayoutRahmenSelektiertHover : ImageInfos.LayoutRahmenSelektiert)
				: (flagHot ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen);
			// The frame is drawn after the preview, so its border covers the preview's edges.
			graphics.DrawImage(rahmen, new Rectangle(location, rahmen.Size),
				new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight),
				GraphicsUnit.Pixel);
			// Overlay
			Image overlay = info.UnderlyingInfo.OverlayImage;
			if (overlay != null)
			{
				// For example, with a content left padding of 10, a width of 200 and an overlay 24
				// wide, x is location.X + 186, so the overlay's right edge meets the content
				// area's right edge. The overlay is not scaled.
				graphics.DrawImage(overlay, new Rectangle(
					location.X + ImageInfos.LayoutInhaltPadding.Left + ImageInfos.LayoutInhaltSize.Width - overlay.Width,
					location.Y + ImageInfos.LayoutInhaltPadding.Top,
					overlay.Width,
					overlay.Height),
					new Rectangle(0, 0, overlay.Width, overlay.Height),
					GraphicsUnit.Pixel);
			}
			// Text bei Hover
			if (flagHot)
			{
				// The hover caption covers the whole content area. It is centered both ways on one
				// line and trimmed with an ellipsis.
				Rectangle textRect = new Rectangle(
					location.X + ImageInfos.LayoutInhaltPadding.Left,
					location.Y + ImageInfos.LayoutInhaltPadding.Top,
					ImageInfos.LayoutInhaltSize.Width,
					ImageInfos.LayoutInhaltSize.Height);
				using StringFormat sf = new StringFormat(StringFormatFlags.NoWrap)
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center,
					Trimming = StringTrimming.EllipsisCharacter
				};
					// The brush is disposed after the single DrawString call.
					using (Brush textBrush = new SolidBrush(SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.TextColor))
					{
						graphics.DrawString(info.UnderlyingInfo.Text,
							SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.Font
							, textBrush, textRect, sf);
					}
			}
		}
	}
}
