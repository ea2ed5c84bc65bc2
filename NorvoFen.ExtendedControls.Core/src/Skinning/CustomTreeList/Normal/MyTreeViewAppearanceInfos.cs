/*
 * Holds two background colors for grid view rows: one for hovered rows and one for selected rows.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal
{
    public sealed class MyTreeViewAppearanceInfos
    {
        public Color GridViewRowHoverItemBackgroundColor { get; set; }

        public Color GridViewRowSelectedItemBackgroundColor { get; set; }
    }
}
