/*
 * Hit testing and invalidation rectangles for header items. Both come from
 * OneHeaderItemViewInfo.CalcDrawRectangle, so clicks and repaints use the same geometry OnPaint
 * draws with.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    internal static class OneCombinedItemViewInfo
    {
        public static HitTestResult HitTest(
            Point location, BackendHeaderItemWrapper[] infos,
            Size clientSize, DimensionInfos dimensionInfos)
        {
            var result = new HitTestResult();
            if(infos != null) {
                // The first item whose rectangle contains the point wins; with null items, or a
                // point over no item, Layout stays null.
                result.Layout = infos.FirstOrDefault(l =>
                    OneHeaderItemViewInfo.CalcDrawRectangle(infos, clientSize.Width, l, dimensionInfos).Contains(location));
            }
            return result;
        }

        public static Rectangle GetHitItemRect(
            BackendHeaderItemWrapper[] all,
            int totalWidth, BackendHeaderItemWrapper layout, DimensionInfos dimensionInfos)
        {
            return OneHeaderItemViewInfo.CalcDrawRectangle(all, totalWidth, layout, dimensionInfos);
        }
    }
}
