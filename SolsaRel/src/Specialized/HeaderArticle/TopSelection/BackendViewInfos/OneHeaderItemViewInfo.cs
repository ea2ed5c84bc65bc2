/*
 * Computes where a header item's frame is drawn. Frames sit in one row, ordered left to right by
 * Index, each the layout frame size, with an 8-pixel left margin and a 1-pixel gap between frames.
 */
using EltaTor.Common;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos
{
    using System.Drawing;

    /// <summary>
    /// Haupt-Viewinfo für das Layout-Control
    /// </summary>
    internal static class OneHeaderItemViewInfo
    {
        public static Rectangle CalcDrawRectangle(BackendHeaderItemWrapper layout)
        {
            // A null layout gives Rectangle.Empty rather than throwing.
            if (layout == null)
            {
                return Rectangle.Empty;
            }

            //--- Hauptlayout ist prinzipiell simpel ---

            int startx = 8 + (layout.Index * (ImageInfos.LayoutRahmenWidth + 1));
            int starty = 0;

            // Example with LayoutRahmenWidth 20: Index 2 gives x = 8 + 2 × 21 = 50. The top edge
            // is always 0.
            return new Rectangle(startx, starty, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
        }
    }
}
