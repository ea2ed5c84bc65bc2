/*
 * Computes the geometry of tab header items laid out left to right in one row. CalcWidth measures
 * an item's trimmed, upper-cased title with the skin font and the shared Tff flags, and
 * CalcDrawRectangle places an item by summing the measured widths, text paddings and gaps of every
 * item before it. The last item reaching past the right padding is clipped to it.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    internal static class OneHeaderItemViewInfo
    {
        /// <summary>
        /// Shared by measuring and drawing so both treat the text as one vertically centred line
        /// ending in an ellipsis.
        /// </summary>
        public const TextFormatFlags Tff =
            TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine |
            TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;

        public static Rectangle CalcDrawRectangle(BackendHeaderItemWrapper[] all, int totalWidth,
            BackendHeaderItemWrapper layout, DimensionInfos dimensionInfos)
        {
            if (layout == null)
                return Rectangle.Empty;
            int x = dimensionInfos.PaddingLeft;
            // Items before layout.Index each take their padded text width plus one gap, e.g.
            // PaddingLeft 4, text paddings 6 and 6, gap 8, earlier widths 40 and 50 put item 2 at
            // x = 4 + 60 + 70 = 134; this relies on all being ordered by Index.
            for (int i = 0; i < layout.Index; i++)
                x += dimensionInfos.TextPaddingLeft + all[i].CoreTextWidth + dimensionInfos.TextPaddingRight + dimensionInfos.DistanceBetweenItems;
            int textWidth = dimensionInfos.TextPaddingLeft + layout.CoreTextWidth + dimensionInfos.TextPaddingRight;
            // Clips the width so the item stops at totalWidth - PaddingRight; if x is already past
            // that point the width becomes zero or negative.
            if (x + textWidth > totalWidth - dimensionInfos.PaddingRight)
                textWidth = totalWidth - dimensionInfos.PaddingRight - x;
            var rt = new Rectangle(
                x: x,
                y: 0,
                width: textWidth,
                height: dimensionInfos.OuterControlTotalHeight);
            return rt;
        }

        public static int CalcWidth(BackendHeaderItemWrapper layout)
        {
            // The 1000 by 1000 proposed size is only an upper bound; with SingleLine the returned
            // width is the text's own width.
            Size sz = TextRenderer.MeasureText(
                text: (layout.UnderlyingInfo.Title ?? string.Empty).Trim().ToUpperInvariant(),
                font: ProducerSkinManager.Instance.CurrentSkin.GeneralChildTabHeaderControlAppearanceInfos.Font,
                proposedSize: new Size(1000, 1000), flags: Tff);
            return sz.Width;
        }
    }
}
