/*
 * Public description of one gradient stop: a colour, a position in percent that the setter clamps
 * to 0 to 100, and a free Tag.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration
{
    public sealed class GradientStopMark
    {
        private float _percentagePosition;

        public Color Color { get; set; }

        public float PercentagePosition
        {
            get
            {
                return _percentagePosition;
            }
            set
            {
                // Out-of-range values are clamped rather than rejected, so 150 becomes 100 and -5
                // becomes 0.
                _percentagePosition = System.Math.Max(0,
                                                      System.Math.Min(100,
                                                                      value));
            }
        }

        public object Tag { get; set; }
    }
}
