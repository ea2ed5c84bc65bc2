/*
 * Holds fixed pixel measurements for the layout selection grid: block size, spacing, padding,
 * button and title offsets. Block and inner control sizes come from ImageInfos and are read from
 * the current skin once, when this class is first used, so a later skin change does not alter
 * them.
 */
#region uses


#endregion

// ReSharper disable once CheckNamespace
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions {
    internal static class DimensionInfos {
        
        public static bool ScrollPartiallyVisibleSelectedIntoView => false;

        public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
        public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;

        public const int LayoutTitleOffsetX = -2; 
        public const int LayoutTitleOffsetY = 465; 

        public const int ButtonHeight = 24;
        public const int ButtonInnerPaddingLeftAndRight = 12;
        public const int ButtonInnerPaddingTop = 4;
        public const int ButtonInnerDistanceImageToTextX = 6;

        public const int ButtonInnerOffsetX = 123;
        public const int ButtonInnerOffsetY = 217;

        /// <summary>
        /// These negative distances make the step from one block to the next smaller than the frame
        /// image, so neighbouring frames overlap by 30 pixels across and 12 down; HitTest divides
        /// by these steps.
        /// </summary>
        public const int OneLayoutBlockDistanceX = -30;
        public const int OneLayoutBlockDistanceY = -12;

        public const int InnerControlPaddingTop = 15;
        public const int InnerControlPaddingLeft = 10;
        public const int InnerControlPaddingBottom = 18;
        public static readonly int CoreGlobalInnerControlWidth = ImageInfos.LayoutRahmenWidth;
        public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;

        public const int ScrollbarWidth = 17;

        public const int TextHeight = 24;
    }
}
