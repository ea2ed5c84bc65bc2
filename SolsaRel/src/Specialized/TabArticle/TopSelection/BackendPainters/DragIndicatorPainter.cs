/*
 * Draws the drop-position marker for drag and drop as a narrow filled bar at the given x, centred
 * vertically in the available height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using SolsaRel.Skinning;
using BackendTopSelectionDimensions = SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendPainters
{
   internal static class DragIndicatorPainter
   {
      /// <summary>
      /// Zeichnet den drag indicator.
      /// </summary>
      /// <param name="graphics"></param>
      /// <param name="startX"></param>
      /// <param name="availableHeight"></param>
      public static void Paint(Graphics graphics, int startX, int availableHeight)
      {
         var color = BackendTopSelectionDimensions.DimensionInfos.DragIndicatorColor;
         // The bar is 3 pixels wide and as tall as a layout frame image. Its top is
         // (availableHeight - LayoutRahmenHeight) / 2 using integer division, so a height of 30
         // and a frame of 21 give a top of 4.
         graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(color), new Rectangle(new Point(startX, (availableHeight - BackendTopSelectionDimensions.ImageInfos.LayoutRahmenHeight) / 2), new Size(3, BackendTopSelectionDimensions.ImageInfos.LayoutRahmenHeight)));
      }
   }
}
