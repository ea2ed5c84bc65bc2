/*
 * Collects layout numbers for the gradient selection: the gradient area height, stop mark sizes
 * and paddings, plus stop mark images and colors read from the skin. Image and color properties
 * read the skin on every access. The readonly sizes are taken from the normal stop mark image
 * once, when the class is first used.
 */
namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendDimensions
{
    using Skinning;
    using System.Drawing;

    internal static class DimensionInfos
    {
        #region Colors

        public static GradientSelectionColors Colors { get { return SkinHelper.GradientSelectionColors; } }

        #endregion

        #region Public Constants

        public const int GradientAreaOuterHeight = 32;
        public const int DistanceGradientToStopMark = 1;

        /// <summary>
        /// Fixed at type initialization, so a later change of the normal image is not reflected;
        /// with a 20-pixel-high image this would be 32 + 1 + 20 = 53.
        /// </summary>
        public static readonly int TotalHeight = GradientAreaOuterHeight + DistanceGradientToStopMark + StopMarkImageNormal.Height;

        public static readonly int StopMarkWidth = StopMarkImageNormal.Width;
        public static readonly int StopMarkHeight = StopMarkImageNormal.Height;
        public static readonly Point StopMarkContentColorOffset = new Point(3, 11);
        public static readonly Size StopMarkContentColorSize = new Size(9, 9);

        /// <summary>
        /// Half a stop mark on each side, so a mark centered at 0 or 100 percent stays inside the
        /// control width.
        /// </summary>
        public static readonly int GradientAreaPaddingLeft = StopMarkImageNormal.Width / 2;
        public static readonly int GradientAreaPaddingRight = StopMarkImageNormal.Width / 2;

        #endregion

        #region StopMark Images

        public static Image StopMarkImageNormal { get { return SkinningResourcesHolder.X53; } }
        public static Image StopMarkImageHover { get { return SkinningResourcesHolder.X54; } }
        public static Image StopMarkImagePressed { get { return SkinningResourcesHolder.X55; } }

        #endregion
    }
}
