/*
 * Computes where an entry's frame is drawn from its index, starting 8 pixels in and stepping by
 * the frame width plus one. A null entry yields Rectangle.Empty.
 */
using System.Drawing;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos
{
    /// <summary>
    /// Enthält Methoden, um Informationen zur Hervorhebung des Layouts zu ermitteln.
    /// </summary>
    internal static class OneHeaderItemViewInfo
    {
        public static Rectangle CalcDrawRectangle(BackendHeaderItemWrapper layout)
        {
            if (layout == null)
            {
                return Rectangle.Empty;
            }

            // With a frame width of 40, index 3 gives x = 8 + 3 * 41 = 131.
            int x = 8 + layout.Index*(ImageInfos.LayoutRahmenWidth + 1);
            int y = 0;
            return new Rectangle(x, y, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
        }
    }
}
