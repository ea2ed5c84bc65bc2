/*
 * The measures of one child tab header control (line, paddings, distances), set by each
 * derived header through its dimension helper.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    internal sealed class DimensionInfos
    {
        public int SelectedLineHeight { get; set; }
        public int OuterControlTotalHeight { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int DistanceBetweenItems { get; set; }
        public int TextPaddingLeft { get; set; }
        public int TextPaddingRight { get; set; }
        public int TextPaddingTop { get; set; }
        public int TextPaddingBottom { get; set; }
    }
}
