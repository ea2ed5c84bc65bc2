using System;

namespace NorvoFen.ImageEditing.Core.Special.ZoomPanBusinessLogic
{
    public static class LimitExtensions
    {
        /// <summary>
        /// The value kept between the two limits, whichever of them is the smaller.
        /// </summary>
        public static float EnsureInsideLimits(this float value, float limit1, float limit2)
        {
            return Math.Max(Math.Min(limit1, limit2), Math.Min(Math.Max(limit1, limit2), value));
        }

        public static int EnsureInsideLimits(this int value, int limit1, int limit2)
        {
            return Math.Max(Math.Min(limit1, limit2), Math.Min(Math.Max(limit1, limit2), value));
        }
    }
}
