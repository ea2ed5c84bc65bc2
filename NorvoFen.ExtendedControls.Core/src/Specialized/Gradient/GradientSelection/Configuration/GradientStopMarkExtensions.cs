/*
 * Makes a shallow copy of a stop mark, with Tag shared by reference, so GradientPainter can pin
 * its end copies to 0 and 100 without changing the caller's marks.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration
{
    internal static class GradientStopMarkExtensions
    {
        public static GradientStopMark Clone(this GradientStopMark stopMark)
        {
            return new GradientStopMark
            {
                Color = stopMark.Color,
                PercentagePosition = stopMark.PercentagePosition,
                Tag = stopMark.Tag
            };
        }
    }
}
