/*
 * Pairs a gradient stop mark with a free tag and a state whose pressed and hover flags the
 * painters read to pick an image.
 */
using SolsaRel.Specialized.Gradient.GradientSelection.BackendViewInfos;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos
{
    class BackendStopMarkWrapper
    {
        public GradientStopMark UnderlyingStopMark { get; set; }

        public object? Tag { get; set; }

        public StopMarkState State { get; set; }
    }
}
