/*
 * Declares an internal class with only an empty public parameterless constructor, holding no state
 * or behavior.
 */
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendBase
{
    internal class HitTestHelper
    {
        public HitTestHelper()
        {
        }
    }
}
