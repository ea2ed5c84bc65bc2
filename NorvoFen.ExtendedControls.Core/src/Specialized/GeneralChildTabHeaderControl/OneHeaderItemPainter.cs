/*
 * Paints a tab-style header strip. PaintGlobal fills the whole control with the skin's background
 * colour and draws a one-pixel baseline between the left and right padding. Paint then draws each
 * item on top: a selection bar along the item's bottom edge when it is selected, then its title in
 * a colour chosen by its selected and hover state. The title is trimmed and upper-cased the same
 * way OneHeaderItemViewInfo.CalcWidth measures it, and is drawn with the same
 * OneHeaderItemViewInfo.Tff flags, so the drawn text fits the measured width.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    internal static class OneHeaderItemPainter
    {
        public static void PaintGlobal(Graphics graphics, Rectangle clientRect,
            DimensionInfos dimensionInfos, IMyGeneralChildTabHeaderCoreControlAppearanceInfos appearanceInfos)
        {
            Color clr = appearanceInfos.BackgroundColor;
            Brush br = ProducerSkinManager.Instance.GetUntranslatedBrush(clr);
            graphics.FillRectangle(br, clientRect);
            Pen pen = ProducerSkinManager.Instance.GetUntranslatedPen(appearanceInfos.LineColorUnselected);
            // Bottom is exclusive, so Bottom - 1 is the last visible pixel row; the line is inset
            // by PaddingLeft and PaddingRight rather than spanning the full width.
            graphics.DrawLine(pen, clientRect.Left + dimensionInfos.PaddingLeft, clientRect.Bottom - 1,
                clientRect.Right - dimensionInfos.PaddingRight, clientRect.Bottom - 1);
        }

        public static void Paint(Graphics graphics, BackendHeaderItemWrapper info, Rectangle rect,
            string emptyText, DimensionInfos dimensionInfos)
        {
            doPaint(graphics, info, rect, info.State, emptyText, dimensionInfos);
        }

        private static void doPaint(Graphics graphics, BackendHeaderItemWrapper info, Rectangle rect,
            ItemState state, string emptyText, DimensionInfos dimensionInfos)
        {
            // State is a flag set, so Selected and Hover can both be on at once, which gives four
            // text colours below.
            bool selected = state.HasFlag(ItemState.Selected);
            bool hover = state.HasFlag(ItemState.Hover);
            MyGeneralChildTabHeaderControlAppearanceInfos appearanceInfos = ProducerSkinManager.Instance.CurrentSkin.GeneralChildTabHeaderControlAppearanceInfos;

            if (selected)
            {
                Color clr = appearanceInfos.LineColorSelected;
                var br = ProducerSkinManager.Instance.GetUntranslatedBrush(clr);
                // The bar hugs the item's bottom edge, e.g. an item with Y = 0, Height = 30 and
                // SelectedLineHeight = 2 gets a bar from y = 28 to 30 across the item's full
                // width.
                var rt = new Rectangle(
                    x: rect.Left,
                    y: rect.Bottom - dimensionInfos.SelectedLineHeight,
                    width: rect.Width,
                    height: dimensionInfos.SelectedLineHeight);
                graphics.FillRectangle(br, rt);
            }

            // A null title becomes empty; trimming and upper-casing here must match CalcWidth, or
            // the item rectangle would be sized for different text than is drawn.
            string text = info.UnderlyingInfo.Title ?? string.Empty;
            text = text.Trim().ToUpperInvariant();
            // Only a blank title falls back to emptyText; if emptyText is also null or blank, no
            // text and no trace line are produced.
            if (string.IsNullOrWhiteSpace(text))
                text = emptyText;
            if (!string.IsNullOrWhiteSpace(text))
            {
                Font font = appearanceInfos.Font;
                Color textColor = selected
                    ? hover ? appearanceInfos.TextColorSelectedHover : appearanceInfos.TextColorSelected
                    : hover ? appearanceInfos.TextColorHover : appearanceInfos.TextColorNormal;
                // The text box is the item rectangle shrunk by the four text paddings, e.g. rect X
                // = 100, Width = 80 with TextPaddingLeft = 6 and TextPaddingRight = 6 gives text X
                // = 106, width 68; EndEllipsis in Tff truncates text that does not fit.
                var rt = new Rectangle(
                    x: rect.X + dimensionInfos.TextPaddingLeft,
                    y: rect.Y + dimensionInfos.TextPaddingTop,
                    width: rect.Width - dimensionInfos.TextPaddingLeft - dimensionInfos.TextPaddingRight,
                    height: rect.Height - dimensionInfos.TextPaddingTop - dimensionInfos.TextPaddingBottom);
                TextRenderer.DrawText(graphics, text, font, rt,
                    textColor, OneHeaderItemViewInfo.Tff);
                // Logs the item's layout and text box on each paint, so it runs once per painted
                // item.
                System.Diagnostics.Trace.TraceInformation($"[TH] Index = {info.Index}, " +
                                                          $"X = {rect.X}, width = {rect.Width}, text width = {info.CoreTextWidth}, text X = {rt.X}, text width = {rt.Width}.");
            }
        }
    }
}
