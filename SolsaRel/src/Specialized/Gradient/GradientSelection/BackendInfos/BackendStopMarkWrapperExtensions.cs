/*
 * Extension methods that copy stop mark wrappers, place a mark's image along the control width,
 * and compare marks by color and position. A null wrapper, or one without an underlying stop mark,
 * counts as empty, and two empties count as equal. WasChanged is the negation of that comparison.
 */
namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos
{
    using BackendDimensions;
    using Configuration;
    using System;
    using System.Drawing;

    internal static class BackendStopMarkWrapperExtensions
    {
        /// <summary>
        /// Fills a new wrapper through CopyFrom, so the clone gets its own GradientStopMark.
        /// </summary>
        public static BackendStopMarkWrapper Clone(this BackendStopMarkWrapper stopMark)
        {
            var clone = new BackendStopMarkWrapper();
            clone.CopyFrom(stopMark);
            return clone;
        }

        public static void CopyFrom(this BackendStopMarkWrapper stopMark, BackendStopMarkWrapper copyFrom)
        {
            stopMark.State = copyFrom.State;
            stopMark.Tag = copyFrom.Tag;
            // A fresh GradientStopMark keeps later color or position edits on one wrapper from
            // reaching the other; copyFrom.UnderlyingStopMark must not be null.
            stopMark.UnderlyingStopMark = new GradientStopMark
            {
                Color = copyFrom.UnderlyingStopMark.Color,
                PercentagePosition = copyFrom.UnderlyingStopMark.PercentagePosition,
                Tag = copyFrom.UnderlyingStopMark.Tag,
            };
        }

        /// <summary>
        /// Maps PercentagePosition onto the width left after padding and centers the mark there;
        /// with width 200 and a 16-pixel mark, position 50 gives 8 + 0.5 * 184 - 8 = 92.
        /// </summary>
        public static Rectangle GetDrawRect(this BackendStopMarkWrapper stopMark, int totalWidth)
        {
            totalWidth -= DimensionInfos.GradientAreaPaddingLeft
                        + DimensionInfos.GradientAreaPaddingRight;

            // The literal 32 equals GradientAreaOuterHeight, so the mark's top is that height plus
            // the gap.
            return new Rectangle(
                (int)(DimensionInfos.GradientAreaPaddingLeft
                    + stopMark.UnderlyingStopMark.PercentagePosition / 100f * totalWidth
                    - DimensionInfos.StopMarkWidth / 2f),
                32 + DimensionInfos.DistanceGradientToStopMark,
                DimensionInfos.StopMarkWidth,
                DimensionInfos.StopMarkHeight
                );
        }

        private static bool IsEmpty(this BackendStopMarkWrapper one)
        {
            return one == null
                || one.UnderlyingStopMark == null;
        }

        private static bool IsEmpty(this GradientStopMark one)
        {
            return one == null;
        }

        public static bool IsEqualTo(this BackendStopMarkWrapper one, BackendStopMarkWrapper two)
        {
            if (one.IsEmpty() && two.IsEmpty())
                return true;
            if (one.IsEmpty() || two.IsEmpty())
                return false;
            return one.IsEqualTo(two.UnderlyingStopMark);
        }

        public static bool IsEqualTo(this BackendStopMarkWrapper one, GradientStopMark two)
        {
            if (one.IsEmpty() && two.IsEmpty())
                return true;
            if (one.IsEmpty() || two.IsEmpty())
                return false;
            // Only color and position count; State and Tag are ignored, and positions closer than
            // 0.001 percent match.
            return one.UnderlyingStopMark.Color == two.Color
                && Math.Abs(one.UnderlyingStopMark.PercentagePosition - two.PercentagePosition) < 0.001f;
        }

        /// <summary>
        /// True when exactly one side is empty or color or position differ.
        /// </summary>
        public static bool WasChanged(this BackendStopMarkWrapper before, BackendStopMarkWrapper after)
        {
            return !before.IsEqualTo(after);
        }

        public static bool WasChanged(this BackendStopMarkWrapper before, GradientStopMark after)
        {
            return !before.IsEqualTo(after);
        }
    }
}
