/*
 * Provides copying, layout and comparison helpers for gradient stop-mark wrappers. Clone builds an
 * empty wrapper and fills it through CopyFrom, which gives the copy its own new GradientStopMark.
 * GetDrawRect turns a mark's percentage position into a fixed-size rectangle inside the padded
 * gradient area. IsEqualTo and WasChanged compare only the underlying color and position. They
 * treat a null wrapper and a wrapper without a mark alike.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos
{
    internal static class BackendStopMarkWrapperExtensions
    {
        #region Clone

        public static BackendStopMarkWrapper Clone(this BackendStopMarkWrapper stopMark)
        {
            var clone = new BackendStopMarkWrapper();

            CopyFrom(clone, stopMark);

            return clone;
        }

        #endregion

        #region Copy

        public static void CopyFrom(this BackendStopMarkWrapper stopMark, BackendStopMarkWrapper copyFrom)
        {
            stopMark.State = copyFrom.State;
            stopMark.Tag = copyFrom.Tag;
            // A fresh mark is built so that later edits to either wrapper's mark do not show in
            // the other. copyFrom and its UnderlyingStopMark must not be null.
            stopMark.UnderlyingStopMark = new GradientStopMark()
            {
                Color = copyFrom.UnderlyingStopMark.Color,
                PercentagePosition = copyFrom.UnderlyingStopMark.PercentagePosition,
                Tag = copyFrom.UnderlyingStopMark.Tag
            };
        }

        #endregion

        #region DrawRect

        /// <summary>
        /// The mark is centred on its position in the padded inner width. For example, at 50
        /// percent with 200 pixels left, x is the left padding plus 100 minus half the mark width,
        /// truncated to int.
        /// </summary>
        public static Rectangle GetDrawRect(this BackendStopMarkWrapper stopMark, int totalWidth)
        {
            totalWidth -= DimensionInfos.GradientAreaPaddingLeft + DimensionInfos.GradientAreaPaddingRight;
            return new Rectangle(
                (int)(DimensionInfos.GradientAreaPaddingLeft + stopMark.UnderlyingStopMark.PercentagePosition / 100 * totalWidth - DimensionInfos.StopMarkWidth / 2f),
                33,
                DimensionInfos.StopMarkWidth,
                DimensionInfos.StopMarkHeight);
        }

        #endregion

        #region Helper

        /// <summary>
        /// A null wrapper and a wrapper with no mark both count as empty.
        /// </summary>
        private static bool IsEmpty(this BackendStopMarkWrapper one)
        {
            return one?.UnderlyingStopMark == null;
        }

        private static bool IsEmpty(this GradientStopMark one)
        {
            return one == null;
        }

        #endregion

        #region compare
        /// <summary>
        /// Two empty sides are equal and exactly one empty side is unequal. Otherwise the second
        /// wrapper's mark decides.
        /// </summary>
        public static bool IsEqualTo(this BackendStopMarkWrapper one, BackendStopMarkWrapper two)
        {
            // identity
            if (one.IsEmpty() && two.IsEmpty()) { return true; }

            //different #null
            if (one.IsEmpty() || two.IsEmpty()) { return false; }

            return one.IsEqualTo(two.UnderlyingStopMark);
        }

        public static bool IsEqualTo(this BackendStopMarkWrapper one, GradientStopMark two)
        {
            // identity
            if (one.IsEmpty() && two.IsEmpty()) { return true; }

            //different #null
            if (one.IsEmpty() || two.IsEmpty()) { return false; }

            // State and both Tags are ignored, and positions within 0.001 count as the same.
            return
                one.UnderlyingStopMark.Color == two.Color &&
                Math.Abs(one.UnderlyingStopMark.PercentagePosition - two.PercentagePosition) < 0.001f;
        }

        /// <summary>
        /// Because of that tolerance, a move smaller than 0.001 is not reported as a change.
        /// </summary>
        public static bool WasChanged(this BackendStopMarkWrapper before, BackendStopMarkWrapper after)
        {
            return !before.IsEqualTo(after);
        }

        public static bool WasChanged(this BackendStopMarkWrapper before, GradientStopMark after)
        {
            return !before.IsEqualTo(after);
        }
        #endregion
    }
}
