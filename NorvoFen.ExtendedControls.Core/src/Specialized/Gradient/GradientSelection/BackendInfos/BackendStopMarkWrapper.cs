/*
 * Pairs a GradientStopMark with a Tag and a StopMarkState flags value, which OneStopMarkPainter
 * reads to choose the normal, hover or pressed marker image.
 */
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos
{
    internal class BackendStopMarkWrapper
    {
        public GradientStopMark UnderlyingStopMark { get; set; }

        public object Tag { get; set; }

        public StopMarkState State { get; set; }
    }
}
