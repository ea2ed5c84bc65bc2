/*
 * Holds what a point hit: the item wrapper under it, if any, and whether it lies over the plus
 * button.
 */
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

internal class HitTestResult
{
    public static readonly HitTestResult Empty = new();

    public BackendTabItemWrapper? Layout { get; set; }

    public bool OverPlus { get; set; }
}
