/*
 * Paints a combined item by passing the clip rectangle, the layout wrapper and the start x to
 * OneLayoutPainter.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters;

/// <summary>
/// Paints one combined item (layout + all variants).
/// </summary>
internal static class OneCombinedItemPainter
{
    /// <summary>
    /// parentHeight is not passed on to OneLayoutPainter.
    /// </summary>
    public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, int parentHeight, int startX)
    {
        OneLayoutPainter.Paint(graphics, clipRectangle, info, startX);
    }
}
