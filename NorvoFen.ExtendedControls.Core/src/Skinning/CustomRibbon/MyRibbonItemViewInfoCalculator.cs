/*
 * Resizes and repositions large ribbon page group buttons: a fixed height from ContentPanelHeight,
 * 24-pixel glyphs, extra width for padding and drop-down arrows, and shifted glyph, caption and
 * arrow positions. Size comes from CalcLargeButtonSizeCore, then LayoutButtonText places the text
 * and LayoutArrow places the arrow from those already shifted text bounds. Disabled arrows are
 * drawn in the skin's disabled header color. The caption drawing overrides keep the current item
 * in a field only while the base draws.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	//for a RibbonPageGroup item
	public class MyRibbonItemViewInfoCalculator : RibbonItemViewInfoCalculator
	{
		private RibbonItemViewInfo _currentItem;
		/// <summary>
		/// Side length of the square image requested from each item, replacing whatever large glyph
		/// size the base chose.
		/// </summary>
		private const int NewLargeImageSize = 24;
		private const int ButtonPadding = 10;
		private const int ArrowAddToButtonWidth = 12;
		private const int TextOffsetXForArrowButton = -6;
		private const int TextOffsetX = -2;
		private const int ButtonOffsetX = 3;

		/// <summary>
		/// My Ribbon Item ViewInfo Calculator
		/// </summary>
		/// <param name="viewInfo">Base Ribbon's View Info</param>
		public MyRibbonItemViewInfoCalculator(BaseRibbonViewInfo viewInfo) : base(viewInfo)
		{
		}

		/// <summary>
		/// Returns the fixed Large Button height.
		/// </summary>
		/// <param name="cache">Graphics cache</param>
		/// <returns>Large button height</returns>
		public override int CalcLargeButtonHeight(GraphicsCache cache)
		{
			return MyMainFormRibbonAppearanceInfos.ContentPanelHeight;
		}

		protected override GlyphInfo GetLargeGlyphInfo(RibbonItemViewInfo item, ObjectState state)
		{
			var barItem = ((BarItemLink)item.Item).Item;
			var barItemGlyphInfo = base.GetLargeGlyphInfo(item, state);
			// Only the image is replaced, by the item's image at 24x24; the rest of the glyph info
			// built by the base is kept.
			barItemGlyphInfo.Glyph = barItem.ImageOptions.GetImage(new Size(NewLargeImageSize, NewLargeImageSize), true, null);
			return barItemGlyphInfo;
		}

		/// <summary>
		/// Calculate Large Button's ViewInfo.
		/// Applicable for gallery items, gallery item groups.
		/// </summary>
		/// <param name="cache">Graphics cache</param>
		/// <param name="item">Item to calculate</param>
		public override void CalcLargeButtonViewInfo(GraphicsCache cache, RibbonItemViewInfo item)
		{
			base.CalcLargeButtonViewInfo(cache, item);

			// Move along to corner
			var glyphRect = item.GlyphBounds;
			// The glyph moves up 3 pixels and the caption down 1, so they end up 4 pixels further
			// apart than the base placed them.
			glyphRect.Y -= 3;
			item.GlyphBounds = glyphRect;

			var captionRect = item.CaptionBounds;
			captionRect.Y += 1;
			item.CaptionBounds = captionRect;
		}

		protected override int ArrowIndent => 5;

		protected override Size CalcLargeButtonSizeCore(GraphicsCache graphics, RibbonItemViewInfo item, bool drawArrow)
		{
			Size originalSize = base.CalcLargeButtonSizeCore(graphics, item, drawArrow);

			// Example: a base width of 40 becomes 50 for a plain button and 62 for a drop-down
			// button (40 + 10 + 12).
			if (item is RibbonDropDownItemViewInfo)
			{
				return new Size(originalSize.Width + ButtonPadding + ArrowAddToButtonWidth, originalSize.Height);
			}
			else
			{
				return new Size(originalSize.Width + ButtonPadding, originalSize.Height);
			}
		}

		protected override Rectangle LayoutButtonText(GraphicsCache cache, Rectangle bounds, RibbonItemViewInfo item, string text, bool withArrow)
		{
			Rectangle r = base.LayoutButtonText(cache, bounds, item, text, withArrow);

			// Text moves 2 pixels left for every button; drop-down buttons move a further 6, so 8
			// pixels left in all.
			r = new Rectangle(r.Left + TextOffsetX, r.Top, r.Width, r.Height);
			if (item is RibbonDropDownItemViewInfo)
			{
				r.Offset(TextOffsetXForArrowButton, 0);
			}

			return r;
		}

		protected override Rectangle LayoutArrow(Rectangle bounds, RibbonItemViewInfo item, Rectangle textBounds)
		{
			// The arrow starts 3 pixels right of the text's right edge, top-aligned with it and
			// sized from the view info, so it follows any text offset applied in LayoutButtonText.
			return new Rectangle(textBounds.Right + ButtonOffsetX, textBounds.Top, ViewInfo.ButtonArrowSize.Width, ViewInfo.ButtonArrowSize.Height);
		}

		protected override void DrawArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, Color foreColor, bool allowColorize)
		{
			// Disabled items get the skin's disabled header color, and colorizing is turned off
			// before the base call.
			if (!item.Enabled)
			{ 
				foreColor = ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos.HeaderDisabledTextColor;
				allowColorize = false;   
			}

			// Nudges the arrow 1 pixel right and down; Rectangle is a struct passed by value, so
			// the caller's bounds are unchanged.
			bounds.Offset(1, 1);
			base.DrawArrow(cache, item, bounds, foreColor, allowColorize);
		}


		/// <summary>
		/// The field holds the item only while the base draws; finally resets it to null even if
		/// drawing throws.
		/// </summary>
		protected override void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, bool drawText)
		{
			_currentItem = item;
			try
			{
				base.DrawCaptionWithArrow(cache, item, drawText);
			}
			finally
			{
				_currentItem = null;
			}
		}

		protected override void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, string text, bool withArrow)
		{
			_currentItem = item;
			try
			{
				base.DrawCaptionWithArrow(cache, item, bounds, text, withArrow);
			}
			finally
			{
				_currentItem = null;
			}
		}
	}
}
