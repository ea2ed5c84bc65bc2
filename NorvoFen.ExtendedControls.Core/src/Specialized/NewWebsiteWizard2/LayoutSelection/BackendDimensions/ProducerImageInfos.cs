/*
 * Gives image-based measurements for layout frames, each computed from the ShadowAroundScreenshot
 * image of the current skin, with a fixed padding marking the inner area. PublicDimensionInfos
 * exposes that inner size outside the assembly, but because its members are static fields it takes
 * the values only once, at type initialization.
 */
#region uses

using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

#endregion

// ReSharper disable once CheckNamespace
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions {
    internal static class ImageInfos {
        public const int LayoutHitTestInhaltPaddingTopSubtract = 18;

        /// <summary>
        /// This is read from the skin on every access. For example, a 300 by 250 shadow image gives
        /// a 240 by 190 inner size, since the padding removes 30+30 horizontally and 25+35
        /// vertically.
        /// </summary>
        public static Size LayoutInhaltSize => new Size(
            ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ShadowAroundScreenshot.Width - LayoutInhaltPadding.Horizontal,
            ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ShadowAroundScreenshot.Height - LayoutInhaltPadding.Vertical);

        public static readonly Padding LayoutInhaltPadding = new Padding(30, 25, 30, 35);

        public static int LayoutRahmenWidth => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ShadowAroundScreenshot.Width;
        public static int LayoutRahmenHeight => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ShadowAroundScreenshot.Height;


        public static readonly Padding GenericButtonCutMargins = new Padding(2);

        // ---------------------
        // TOOLTIP
        // ---------------------
        public const int TooltipOffsetX = 3;
        public const int TooltipOffsetY = 0;

        public static Point BadgeRightUpperOffset = new Point(26, 21);
        public static Point SelectionLeftUpperOffset = new Point(27, 22);
    }

    public static class PublicDimensionInfos {
        public static int LayoutImageWidth = ImageInfos.LayoutInhaltSize.Width;
        public static int LayoutImageHeight = ImageInfos.LayoutInhaltSize.Height;
    }
}
