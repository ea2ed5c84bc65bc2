/*
 * Supplies the swatch layout constants plus border, background and checkerboard values, which are
 * read from the current skin again on every property access rather than stored. Both border colors
 * keep the skin color's red, green and blue but replace its alpha with 128.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendDimensions
{
    internal static class DimensionInfos
    {
        public const int SquareSize = 18;
        public const int SquareDistance = 4;

        /// <summary>
        /// With alpha 128 of 255, the border is drawn roughly half transparent over whatever lies
        /// beneath it.
        /// </summary>
        public static Color AreasNormalBorderColor => Color.FromArgb(128, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor);

        public static Color AreasHoverBorderColor => Color.FromArgb(128, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor);
        public static Color BackgroundColor => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        
        public static Image CheckerBoardImage => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.Checkerboard2Skinned;

        public static int MaxColorItems => -1;
    }
}
