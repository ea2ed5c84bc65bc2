/*
 * Holds skin color settings that DimensionInfos.Colors obtains, here one gradient border color.
 */
namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendDimensions
{
    using System.Drawing;

    public sealed class GradientSelectionColors
    {
        #region Gradient-Area

        public Color GradientBorderColor { get; set; }

        #endregion
    }
}
