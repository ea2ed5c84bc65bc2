/*
 * Defines a gradient stop as a color, a position kept within 0 to 100 percent and a tag, plus a
 * Clone extension that copies all three.
 */
using System;

namespace SolsaRel.Specialized.Gradient.GradientSelection.Configuration
{
    public sealed class GradientStopMark
    {
        float _percentagePosition;

        public System.Drawing.Color Color { get; set; }

        public float PercentagePosition
        {
            get => _percentagePosition;
            // Out-of-range values are clamped, not rejected: -5 stores 0 and 130 stores 100.
            set => _percentagePosition = Math.Max(0f, Math.Min(100f, value));
        }

        public object? Tag { get; set; }
    }

    static class GradientStopMarkExtensions
    {
        public static GradientStopMark Clone(this GradientStopMark stopMark)
        {
            return new GradientStopMark()
            {
                Color = stopMark.Color,
                PercentagePosition = stopMark.PercentagePosition,
                Tag = stopMark.Tag,
            };
        }
    }

}
