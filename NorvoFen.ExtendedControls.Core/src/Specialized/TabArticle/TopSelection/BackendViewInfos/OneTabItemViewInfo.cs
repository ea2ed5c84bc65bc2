using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

// Hier gibt es "unser Width * Index" im Quellcode ziemlich häufig, um den Whitespace zwischen den Controls zu skippen:
internal static class OneTabItemViewInfo
{
    public static Rectangle CalcDrawRectangle(BackendTabItemWrapper layout)
    {
        if (layout is null)
        {
            return Rectangle.Empty;
        }

        var rect = new Rectangle(
            x: 8 + (layout.Index * (ImageInfos.LayoutRahmenWidth + 12) /* Padding links 8 - 12 zwischen den Controls */),
            y: 0,
            width: ImageInfos.LayoutRahmenWidth,
            height: ImageInfos.LayoutRahmenHeight);

        return rect;
    }
}
