/*
 * Paints one picker item by passing the graphics, clip rectangle, layout wrapper and starting x
 * offset to OneLayoutPainter, which does the drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters {
    internal static class OneCombinedItemPainter {
        public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, int parentHeight, int startX) {
            OneLayoutPainter.Paint(graphics, clipRectangle, info, startX);
        }
    }
}
