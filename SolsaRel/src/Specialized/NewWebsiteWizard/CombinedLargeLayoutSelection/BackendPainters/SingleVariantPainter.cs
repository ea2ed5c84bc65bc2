/*
 * Draws one variant swatch. The frame image is chosen from the Selected and Hover flags of the
 * passed state, not from the wrapper's own State. The variant's color then fills the rectangle
 * inside VariantenInhaltPadding. If the color is translucent, the fill is drawn over a texture so
 * it blends with it.
 */
using System.Drawing;
using SolsaRel.Skinning;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters
{
	internal static class SingleVariantPainter
	{
		public static void Paint(Graphics graphics, BackendVariantWrapper variantInfo, Point location, ItemState state)
		{
			using (SolidBrush brush = new SolidBrush(makeColor(variantInfo.UnderlyingInfo.Color)))
			{
				bool isSelected = state.HasFlag(ItemState.Selected);
				bool isHover = state.HasFlag(ItemState.Hover);
				// Selected takes the selected frame, and Hover picks the hover form of either
				// frame, giving four combinations.
				var variant = isSelected ? (isHover ? ImageInfos.VariantenRahmenSelektiertHover : ImageInfos.VariantenRahmenSelektiert) : (isHover ? ImageInfos.VariantenRahmenHover : ImageInfos.VariantenRahmen);
				var padding = ImageInfos.VariantenInhaltPadding;
				// The target uses the chosen image's size, but the source is cropped to the
				// unselected frame's width and height.
				graphics.DrawImage(variant, new Rectangle(location, variant.Size), new Rectangle(0, 0, ImageInfos.VariantenRahmenWidth, ImageInfos.VariantenRahmenHeight), GraphicsUnit.Pixel);
				var rectangle = new Rectangle(location.X + padding.Left, location.Y + padding.Top, ImageInfos.VariantenRahmenWidth - padding.Horizontal, ImageInfos.VariantenRahmenHeight - padding.Vertical);
				// Only colors with alpha below 255 get the SkinningResourcesHolder.X56 texture
				// under the fill. The texture is offset by the padding.
				if (variantInfo.UnderlyingInfo.Color.A < 255)
					using (TextureBrush transparencyBrush = new TextureBrush(SkinningResourcesHolder.X56))
					{
						transparencyBrush.TranslateTransform(padding.Left, padding.Top);
						graphics.FillRectangle(transparencyBrush, rectangle);
					}
				graphics.FillRectangle(brush, rectangle);
			}
		}
		/// <summary>
		/// Color.Transparent and Color.Empty become white; every other color is used unchanged.
		/// </summary>
		private static Color makeColor(Color color)
		{
			if (color != Color.Transparent &&
				color != Color.Empty)
				return color;
			return Color.White;
		}
	}
}
