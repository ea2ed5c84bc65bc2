/*
 * Draws the plus icon at the given x, centred vertically in the available height, using the hover
 * image when the Hover flag is set.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using BackendTopSelectionDimensions = SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendPainters
{
   internal static class PlusPainter
   {
      /// <summary>
      /// Zeichnet das Plus-Icon für die aktuelle State.
      /// </summary>
      /// <param name="graphics"></param>
      /// <param name="state"></param>
      /// <param name="startX"></param>
      /// <param name="availableHeight"></param>
      public static void Paint(Graphics graphics, BackendViewInfos.ItemState state, int startX, int availableHeight)
      {
         var image = state.HasFlag(BackendViewInfos.ItemState.Hover)
            ? BackendTopSelectionDimensions.ImageInfos.PlusHover
            : BackendTopSelectionDimensions.ImageInfos.PlusNormal;
         // Only the top-left PlusWidth by PlusHeight part of the image is used as the source. The
         // top is (availableHeight - PlusHeight) / 2, so 30 and 16 give 7.
         graphics.DrawImage(image, new Rectangle(new Point(startX, (availableHeight - BackendTopSelectionDimensions.ImageInfos.PlusHeight) / 2), image.Size), new Rectangle(0, 0, BackendTopSelectionDimensions.ImageInfos.PlusWidth, BackendTopSelectionDimensions.ImageInfos.PlusHeight), GraphicsUnit.Pixel);
      }
   }
}
