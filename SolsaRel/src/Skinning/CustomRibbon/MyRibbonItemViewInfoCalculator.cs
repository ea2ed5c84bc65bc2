/*
 * Changes ribbon item layout and drawing. Large buttons get a 32 by 32 glyph area, extra width and
 * text moved slightly left, and a drop-down arrow placed just right of the text. The height
 * calculation and the glyph rectangle both use NewSize, so the reserved space matches the glyph
 * area. Caption drawing records the item being drawn in _currentItem for the length of the base
 * call.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.Skins;
using System.Drawing.Drawing2D;

namespace SolsaRel.Skinning.CustomRibbon {
    public class MyRibbonItemViewInfoCalculator : RibbonItemViewInfoCalculator {
        /// <summary>
        /// Side in pixels of the large button glyph area, whatever the size of the item's own
        /// image.
        /// </summary>
        private const int NewSize = 32;
        /// <summary>
        /// Holds the item only while a DrawCaptionWithArrow call is running and is reset to null
        /// afterwards.
        /// </summary>
        private RibbonItemViewInfo _currentItem;
        private const int ButtonPadding = 10;
        private const int TextOffsetX = -2;
        private const int ButtonOffsetX = 3;

        public MyRibbonItemViewInfoCalculator(BaseRibbonViewInfo viewInfo) : base(viewInfo)
        {
        }

        protected override int CalcLargeButtonHeightCore(GraphicsCache graphics, bool singleLine) {
            graphics = CheckGraphics(graphics);
            Size glyphSize = new Size(NewSize, NewSize);
            int textHeight = GetLargeButtonTextHeight(singleLine);
            // The height is 32 plus the text height plus CaptionVGlyphIndent, and
            // CalcBoundsByClientRectangle then grows it by the skin element's margins.
            glyphSize.Height += textHeight + CaptionVGlyphIndent;
            return ObjectPainter.CalcBoundsByClientRectangle(graphics, SkinElementPainter.Default, GetLargeButtonElementInfo(null), new Rectangle(Point.Empty, glyphSize)).Height;
        }

        public override void CalcLargeButtonViewInfo(GraphicsCache graphics, RibbonItemViewInfo item) {
            base.CalcLargeButtonViewInfo(graphics, item);
            // Keeps the glyph centred while enlarging it: a 16-wide glyph at X = 20 becomes X = 20
            // - (32 - 16) / 2 = 12 with width 32, so the centre stays at 28.
            item.GlyphBounds = new Rectangle(item.GlyphBounds.X - (NewSize - item.GlyphBounds.Width) / 2,
                item.GlyphBounds.Y - (NewSize - item.GlyphBounds.Height) / 2, NewSize, NewSize);
        }

        protected override int ArrowIndent { get { return 5; } }

        protected override Size CalcLargeButtonSizeCore(GraphicsCache graphics,
            RibbonItemViewInfo item, bool drawArrow)
        {
            Size size = base.CalcLargeButtonSizeCore(graphics, item, drawArrow);
            // Widens each large button by 10 pixels and leaves the height unchanged.
            return new Size(size.Width + ButtonPadding, size.Height);
        }

        protected override Rectangle LayoutButtonText(GraphicsCache cache, Rectangle bounds,
           RibbonItemViewInfo item, string text, bool withArrow)
        {
            Rectangle rectangle = base.LayoutButtonText(cache, bounds, item, text, withArrow);
            // Moves the text 2 pixels left and keeps its size.
            return new Rectangle(rectangle.Left + TextOffsetX, rectangle.Top, rectangle.Width, rectangle.Height);
        }

        protected override Rectangle LayoutArrow(Rectangle bounds, RibbonItemViewInfo item, Rectangle textBounds)
        {
            // The arrow starts 3 pixels right of the text's right edge, is top-aligned with the
            // text, and takes its size from ButtonArrowSize.
            return new Rectangle(textBounds.Right + ButtonOffsetX, textBounds.Top,
                ViewInfo.ButtonArrowSize.Width, ViewInfo.ButtonArrowSize.Height);
        }

        protected override void DrawArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, Color foreColor, bool allowColorize)
        {
            // Rectangle is a struct, so the offset affects only this draw call, nudging the arrow
            // one pixel down and right.
            bounds.Offset(1, 1);
            base.DrawArrow(cache, item, bounds, foreColor, allowColorize);
        }

        protected override void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, bool drawText) {
            // The finally block clears the field even if the base drawing throws.
            _currentItem = item;
            try {
                base.DrawCaptionWithArrow(cache, item, drawText);
            } finally {
                _currentItem = null;
            }
        }

        /// <summary>
        /// Same bracketing as the other overload, for the overload that receives explicit bounds
        /// and text.
        /// </summary>
        protected override void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, string text, bool withArrow) {
            _currentItem = item;
            try {
                base.DrawCaptionWithArrow(cache, item, bounds, text, withArrow);
            } finally {
                _currentItem = null;
            }
        }
    }
}
