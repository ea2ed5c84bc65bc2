using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

// Hier gibt es "unser Width * Index" im Quellcode ziemlich häufig, um den Whitespace zwischen den Controls zu skippen:
internal static class OneCombinedItemViewInfo
{
    public static HitTestResult HitTest(Point location, BackendTabItemWrapper[] infos, Size clientSize)
    {
        var retval = new HitTestResult();

        var realMousePt = location;
        // Links 8 Pixel Abstand, und jede Spalte ist Blockbreite + 12 Pixel breit
        location.X = location.X - 8;

        var tabwidth = DimensionInfos.OneLayoutBlockWidth + 12;
        int ai = location.X / tabwidth;
        if (location.X >= 0 && ai >= 0 && ai < infos.Length && (location.X % tabwidth) < DimensionInfos.OneLayoutBlockWidth && location.Y >= 0 && location.Y <= ImageInfos.LayoutRahmenHeight)
        {
            retval.Layout = infos[ai];
        }

        // Plus testen:
        var rect = new Rectangle(clientSize.Width - 8 - ImageInfos.PlusWidth, (clientSize.Height - ImageInfos.PlusHeight) / 2, ImageInfos.PlusWidth, ImageInfos.PlusHeight);
        retval.OverPlus = rect.Contains(realMousePt);

        return retval;
    }

    /// <summary>
    /// Ermittelt das Treffer-Rechteck zu einem Element.
    /// </summary>
    public static Rectangle GetHitItemRect(BackendTabItemWrapper info)
    {
        var hitRect = new Rectangle(
            x: 8 + (info.Index * (DimensionInfos.OneLayoutBlockWidth + 12)),
            y: 0,
            width: DimensionInfos.OneLayoutBlockWidth,
            height: DimensionInfos.OneLayoutBlockHeight);
        return hitRect;
    }
}
