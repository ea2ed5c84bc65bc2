/*
 * Holds two settable System.Drawing colors for the gradient selection, a border color and a white
 * color.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions
{
    public sealed class MyGradientSelectionColors
    {
        public Color GradientBorderColor { get; set; }
        public Color GradientWhiteColor { get; set; }
    }
}
