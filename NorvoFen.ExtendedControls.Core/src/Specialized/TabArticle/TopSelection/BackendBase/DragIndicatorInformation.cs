/*
 * Holds the mutable state of a drag indicator: a visibility flag, the tab item wrapper it sits
 * beside, and a DragIndicatorLocation for its placement.
 */
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    internal sealed class DragIndicatorInformation
    {
        public bool DragIndicatorVisible { get; set; }
        public BackendTabItemWrapper ShowIndicatorBesideItem { get; set; }
        public DragIndicatorLocation IndicatorLocation { get; set; }
    }
}
