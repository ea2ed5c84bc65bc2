/*
 * Holds the fixed sizes, offsets and colors shared by the tag selection drawing code: integer
 * constants for underline geometry, control offsets, line spacing and control sizes, and colors
 * taken from the skin. The colors are static readonly, so each is read from SkinHelper once, when
 * the class is first used, and later skin changes are not picked up.
 */
using System.Drawing;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    internal static class TagDimensions
    {
        /// <summary>
        /// Space left between a tag's text and the underline drawn beneath it.
        /// </summary>
        public const int DistanceTextToUnderline = 4;
        public const int UnderlineHeight = 2;
        /// <summary>
        /// Insets applied to each end of the underline relative to the tag.
        /// </summary>
        public const int UnderlineIndentLeft = 2;
        public const int UnderlineIndentRight = 2;

        // Spezielle RootTagFilterControl-Dimensionen
        public const int TagFilterControlOffsetX = 28;
        public const int TagFilterControlOffsetTopY = 19;
        private const int TagFilterControlOffsetBottomY = 21;

        // Spezielle ChildTagFilterControl-Dimensionen
        public const int TagChildFilterControlOffsetX = 28;
        public const int TagChildFilterControlOffsetTopY = 19;

        // Wie weit liegen die einzelnen "TextLines" auseinander
        public const int TagDistancePixel = 14;
        public const int TagDistancePixelY = 14;

        private const int SearchTextBoxHeight = 18;

        // Die Gesamthöhe des Tag-Filter-Controls
        public const int RootTagFilterControlHeight = 58;

        // Die Breite des ChildControls
        public const int ChildTagFilterControlWidth = 120;

        public static readonly Color CanvasBackgroundColor = SkinHelper.DialogBackgroundColor;

        public static readonly Color TextColorSelected = SkinHelper.LayoutSelectionTextColorSelected;
        public static readonly Color TextColorNormal = SkinHelper.LayoutSelectionTextColorNormal;
        public static readonly Color TextColorHover = SkinHelper.LayoutSelectionTextColorHover;

        /// <summary>
        /// There are four underline colors but only three text colors: a tag that is hovered and
        /// selected at once differs from a selected one only in its underline.
        /// </summary>
        public static readonly Color UnderlineColorSelected = SkinHelper.LayoutSelectionUnderlineColorSelected;
        public static readonly Color UnderlineColorNormal = SkinHelper.LayoutSelectionUnderlineColorNormal;
        public static readonly Color UnderlineColorHover = SkinHelper.LayoutSelectionUnderlineColorHover;
        public static readonly Color UnderlineColorHoverSelected = SkinHelper.LayoutSelectionUnderlineColorHoverSelected;
    }
}
