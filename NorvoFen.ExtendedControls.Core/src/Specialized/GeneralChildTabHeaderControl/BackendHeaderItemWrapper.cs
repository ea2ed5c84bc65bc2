/*
 * The header's record of one tab: the caller's item, its position, its hover/selection state and
 * the measured width of its caption.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    internal sealed class BackendHeaderItemWrapper
    {
        public BaseHeaderItemInfo UnderlyingInfo { get; set; }
        public int Index { get; set; }
        public ItemState State { get; set; }
        public int CoreTextWidth { get; set; }
    }

    internal class HitTestResult
    {
        public BackendHeaderItemWrapper? Layout { get; set; }
    }

    internal static class CommonDimensionInfosHelper
    {
        public static DimensionInfos GetDefaultDimensionInfos()
        {
            return new DimensionInfos
            {
                SelectedLineHeight = 2,
                OuterControlTotalHeight = 42,
                PaddingLeft = 16,
                PaddingRight = 16,
                DistanceBetweenItems = 6,
                TextPaddingLeft = 3,
                TextPaddingRight = 2,
                TextPaddingTop = 0,
                TextPaddingBottom = 0
            };
        }
    }
}
