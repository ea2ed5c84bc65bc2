/*
 * Fixed pixel measures for the tag selection: the gap and size of the underline, offsets of the
 * root and child tag filter controls, spacing between tags, and a fixed height and width for the
 * filter controls.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    internal static class TagDimensions
    {
        public const int DistanceTextToUnderline = 4;

        public const int UnderlineHeight = 2;

        public const int UnderlineIndentLeft = 2;

        public const int UnderlineIndentRight = 2;

        public const int TagFilterControlOffsetX = 28;

        public const int TagFilterControlOffsetTopY = 19;

        private const int TagFilterControlOffsetBottomY = 21;

        /// <summary>
        /// Child filter offsets match the root ones, 28 and 19.
        /// </summary>
        public const int TagChildFilterControlOffsetX = 28;

        public const int TagChildFilterControlOffsetTopY = 19;

        public const int TagDistancePixel = 14;

        public const int TagDistancePixelY = 14;

        private const int SearchTextBoxHeight = 18;

        public const int RootTagFilterControlHeight = 58;

        public const int ChildTagFilterControlWidth = 120;
    }
}
