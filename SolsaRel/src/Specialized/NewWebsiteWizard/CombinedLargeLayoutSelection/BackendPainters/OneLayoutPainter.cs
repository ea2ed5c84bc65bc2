/*
 * Paints one layout entry of the selection list: a caption, a state-dependent frame with the
 * layout preview and overlay inside it, and a row of variants below the frame. Paint draws the
 * layout block at startX through doPaint. It then hands each variant to SingleVariantPainter,
 * placed horizontally by HitTestHelper.GetVariantStartX for its index and vertically below the
 * frame. The layout's and each variant's own ItemState decide how they look.
 */
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters
{
	internal static class OneLayoutPainter
	{
		public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, int startX)
		{
			doPaint(graphics, info, new Point(startX, 0), info.State);

			// Variants are counted in enumeration order, so the first variant of info.Variants
			// gets column 0.
			int variantIndex = 0;
			foreach (var variant in info.Variants)
			{
				SingleVariantPainter.Paint(graphics, variant, new Point(startX + HitTestHelper.GetVariantStartX(variantIndex), DimensionInfos.FontHeight + 8 + ImageInfos.LayoutRahmen.Height + 12), variant.State);
				variantIndex++;
			}
		}
		private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, ItemState state)
		{
			bool isSelected = state.HasFlag(ItemState.Selected);
			bool isHover = state.HasFlag(ItemState.Hover);


			// The caption is skipped for null, empty or whitespace-only text, and the selected
			// state switches it to the bold font.
			if (string.IsNullOrWhiteSpace(info.UnderlyingInfo.Text) == false)
			{
				// layout text
				var textRectangle = new Rectangle(location.X, location.Y, ImageInfos.LayoutRahmenWidth, DimensionInfos.FontHeight + DimensionInfos.DistanceTextToLayoutY);
				using (var stringFormat = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
				using (var brush = new SolidBrush(DimensionInfos.TextColor))
					graphics.DrawString(info.UnderlyingInfo.Text, isSelected ? DimensionInfos.FontBold : DimensionInfos.Font, brush, textRectangle, stringFormat);
			}
			// This offset is applied whether or not a caption was drawn, so the frame sits at the
			// same height for every layout.
			location.Y += DimensionInfos.FontHeight + DimensionInfos.DistanceTextToLayoutY;
			// The two flags pick one of four frame images; for example, Selected together with
			// Hover yields LayoutRahmenSelektiertHover.
			var layout = isSelected ? (isHover ? ImageInfos.LayoutRahmenSelektiertHover : ImageInfos.LayoutRahmenSelektiert) : (isHover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen);
			graphics.DrawImage(layout, new Rectangle(location, layout.Size), new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight), GraphicsUnit.Pixel);
			// Drawn after the frame, the preview lies on top of it, stretched from its full size
			// into the content area inset by LayoutInhaltPadding; a null image leaves the frame
			// empty.
			var image = info.GetImage();
			if (image != null)
				graphics.DrawImage(image, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
			// The overlay is stretched to the same content rectangle and drawn last, so it covers
			// the preview.
			var overlay = info.UnderlyingInfo.OverlayImage;
			if (overlay != null)
				graphics.DrawImage(overlay, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
		}
	}
}
