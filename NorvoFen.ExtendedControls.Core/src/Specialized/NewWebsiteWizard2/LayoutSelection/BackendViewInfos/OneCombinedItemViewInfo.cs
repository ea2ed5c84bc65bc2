/*
 * Maps a mouse point to the layout under it in the grid. The point is shifted by the padding and
 * divided by the block step to get a column and row. The remainder is then checked against the
 * frame's inner margins, so points in the shadow or in the gaps hit nothing. A hit also records
 * whether the point is on the preview button and whether the left mouse button is down.
 */
#region uses

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos {
    internal static class OneCombinedItemViewInfo {
        public static HitTestResult HitTest(HitTestInput input) {
            var result = new HitTestResult();

            var clientPoint = input.Location;
            clientPoint.X -= DimensionInfos.InnerControlPaddingLeft;
            var blockWidth = DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX;
            // to the left, then
            if (clientPoint.X < 0) {
                return result;
            }
            var horizontalBlockIndex = clientPoint.X / blockWidth;
            clientPoint.Y -= 15;
            var blockHeight = DimensionInfos.OneLayoutBlockHeight + DimensionInfos.OneLayoutBlockDistanceY;
            // to the top, then
            if (clientPoint.Y < 0) {
                return result;
            }
            var verticaBlockIndex = clientPoint.Y / blockHeight;
            var modY = clientPoint.Y % blockHeight;

            // The lower bound is the top padding minus 18, so with a top padding of 25 a remainder
            // below 7 misses; at the bottom, anything more than 34 pixels above the frame's lower
            // edge misses.
            if (modY < ImageInfos.LayoutInhaltPadding.Top - 18) {
                return result;
            }
            if (modY > ImageInfos.LayoutRahmenHeight - ImageInfos.LayoutInhaltPadding.Bottom + 1) {
                return result;
            }

            var columnCount = HitTestHelper.GetColumnCount(input.ClientWidth);

            if (horizontalBlockIndex > columnCount - 1) {
                return result;
            }

            // The index is row-major: with 3 columns, row 2 and column 1 give item 7. An index
            // past the item count, such as a gap in a partly filled last row, hits nothing.
            var absoluteIndex = verticaBlockIndex * columnCount + horizontalBlockIndex;

            if (absoluteIndex < 0 || absoluteIndex >= input.Infos.Length) {
                return result;
            }

            var modX = clientPoint.X % blockWidth;

            if (modX < ImageInfos.LayoutInhaltPadding.Left - 1) {
                return result;
            }
            if (modX > ImageInfos.LayoutRahmenWidth - ImageInfos.LayoutInhaltPadding.Right + 1) {
                return result;
            }

            result.Layout = input.Infos[absoluteIndex];

            var insideLayoutBox = new Point(modX, modY);
            // This converts the point to coordinates inside the inner image area, which is the
            // space PreviewButtonRect is expressed in.
            insideLayoutBox.Offset(-ImageInfos.LayoutInhaltPadding.Left, - ImageInfos.LayoutInhaltPadding.Top);
            if (result.Layout.UnderlyingInfo.ShowHoverButton) {
                if (result.Layout.PreviewButtonRect.Contains(insideLayoutBox)) {
                    result.OverPreviewButton = true;
                }
            }

            // This reads the live mouse state at the time of the call, not a value from the input.
            result.MouseButtonDown = Control.MouseButtons == MouseButtons.Left;

            return result;
        }
    }
}
