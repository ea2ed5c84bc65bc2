/*
 * Holds the fonts (normal and selected) and the text colours for top-selection items, one colour
 * for each combination of selected or unselected and normal or hover.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    public sealed class MyTopSelectionAppearanceInfos
    {
        public Font Font { get; set; }
        public Font FontSelected { get; set; }
        public Color SelectedNormalTextColor { get; set; }
        public Color SelectedHoverTextColor { get; set; }
        public Color UnselectedNormalTextColor { get; set; }
        public Color UnselectedHoverTextColor { get; set; }
    }
}
