/*
 * Maps a client point to the strip entry and the plus button under it, and gives the rectangle an
 * entry occupies. Entries start 8 pixels from the left, are OneLayoutBlockWidth wide and sit one
 * pixel apart. The plus button is right-aligned 8 pixels from the edge and centered vertically.
 */
using System;
using System.Drawing;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos
{
    internal class HitTestResult
    {
        public static readonly HitTestResult Empty = new HitTestResult();
        public BackendHeaderItemWrapper Layout { get; set; }
        public bool OverPlus { get; set; }
    }

    internal static class OneCombinedItemViewInfo
    {
        public static HitTestResult HitTest(Point location, BackendHeaderItemWrapper[] infos, Size clientSize)
        {
            var hit = new HitTestResult();
            var pos = location;
            // Only the entry test uses the shifted X; the plus test uses the unshifted copy in
            // pos. With a block width of 100, X 210 becomes 202, which gives entry 2 at offset 0;
            // X 108 becomes 100, offset 100, which is the gap pixel and hits no entry.
            location.X -= 8;
            var ui = DimensionInfos.OneLayoutBlockWidth + 1;
            var xh = location.X / ui;
            if (location.X >= 0 && xh < infos.Length)
            {
                if (location.X % ui < DimensionInfos.OneLayoutBlockWidth)
                {
                    if (location.Y >= 0 && location.Y < ImageInfos.LayoutRahmenHeight)
                    {
                            hit.Layout = infos[xh];
                    }
                }                    
            }

            var plusRect = new Rectangle(clientSize.Width - 8 - ImageInfos.PlusWidth, (clientSize.Height - ImageInfos.PlusHeight) / 2, ImageInfos.PlusWidth, ImageInfos.PlusHeight);
            hit.OverPlus = plusRect.Contains(pos);
            return hit;
        }

        /// <summary>
        /// Uses the same geometry as HitTest: with a block width of 100, entry 2 starts at 8 + 2 *
        /// 101 = 210.
        /// </summary>
        public static Rectangle GetHitItemRect(BackendHeaderItemWrapper info)
        {
            return new Rectangle(8 + info.Index * (DimensionInfos.OneLayoutBlockWidth + 1) , 0,
                DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight);
        }
    }
}
