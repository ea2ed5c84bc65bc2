/*
 * Sizes, border colours and images for the colour area and sliders. Each colour and image property
 * reads the current skin anew on every access, so a skin change shows on the next paint. Both
 * border colours take the skin colour at alpha 128 of 255, about half transparent.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendDimensions
{
    internal static class DimensionInfos
    {
        public const int ControlPadding = 4;

        /// <summary>
        /// 4 + 200 + 4 = 208 pixels in all: a 200-pixel span with the padding on either side.
        /// </summary>
        public const int TotalHeight = ControlPadding + 200 + ControlPadding;

        public static Color AreasNormalBorderColor => Color.FromArgb(128, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor);

        public static Color AreasHoverBorderColor => Color.FromArgb(128, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor);

        public static Image CheckerBoardImage => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.InternalControlsNewResourcesHolder.Checkerboard;

        public static Image IndicatorLeftSideImage => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.InternalControlsNewResourcesHolder.IndicatorLeftSide;

        public static Image IndicatorRightSideImage => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.InternalControlsNewResourcesHolder.IndicatorRightSide;

        public static Image SelectionCircleImage => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.InternalControlsNewResourcesHolder.SelectWheel;
    }
}
