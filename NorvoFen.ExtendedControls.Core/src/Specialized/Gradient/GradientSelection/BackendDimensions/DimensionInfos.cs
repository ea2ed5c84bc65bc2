/*
 * Holds the layout constants and skin lookups for the gradient selection control: the gradient
 * band height, the gap to the stop marks, the three stop mark images, and measures derived from
 * the normal image.
 */
using System.Drawing;
using System.Resources;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions
{
    internal static class DimensionInfos
    {
        public const int GradientAreaOuterHeight = 32;
        public const int DistanceGradientToStopMark = 1;

        /// <summary>
        /// These properties read the current skin on every access.
        /// </summary>
        public static MyGradientSelectionColors Colors => ProducerSkinManager.Instance.CurrentSkin.GradientSelectionColors;
        public static Image StopMarkImageNormal => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X53;
        public static Image StopMarkImageHover => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X54;
        public static Image StopMarkImagePressed => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X55;

        /// <summary>
        /// Unlike the properties above, these readonly fields are computed once at type
        /// initialisation from the normal image of the skin current at that time; e.g. a
        /// 20-pixel-high image gives a total height of 32 + 1 + 20 = 53.
        /// </summary>
        public static readonly int TotalHeight = GradientAreaOuterHeight + DistanceGradientToStopMark + StopMarkImageNormal.Height;

        public static readonly int StopMarkWidth = StopMarkImageNormal.Width;
        public static readonly int StopMarkHeight = StopMarkImageNormal.Height;

        public static readonly Point StopMarkContentColorOffset = new Point(3, 11);
        public static readonly Size StopMarkContentColorSize = new Size(9, 9);

        /// <summary>
        /// Half an image width on each side lets a mark centred at 0 or 100 percent stay fully
        /// inside the control.
        /// </summary>
        public static readonly int GradientAreaPaddingLeft = StopMarkImageNormal.Width / 2;
        public static readonly int GradientAreaPaddingRight = StopMarkImageNormal.Width / 2;
    }
}
