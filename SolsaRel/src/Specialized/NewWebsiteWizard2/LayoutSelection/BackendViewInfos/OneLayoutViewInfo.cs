/*
 * Returns the absolute rectangle of a layout tile: a non-empty visible rectangle is passed back
 * unchanged, otherwise the position comes from the layout's index and the client width, with the
 * fixed frame size.
 */
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
  internal static class OneLayoutViewInfo
  {
    /// <summary>
    /// Zeichnen-Rechteck.
    /// </summary>
    /// <param name="fullVisibleClientRectangle">Sichtbares Client-Area-Rechteck.</param>
    /// <param name="layout">Layout.</param>
    /// <param name="clientWidth">Client-Width.</param>
    /// <returns>Absolutes Rechteck.</returns>
    public static Rectangle CalcDrawRectangle(
        Rectangle fullVisibleClientRectangle,
        BackendLayoutWrapper layout,
        int clientWidth
        )
    {
      // A null layout yields Rectangle.Empty instead of an exception.
      if (layout == null)
      {
        return Rectangle.Empty;
      }

      if (fullVisibleClientRectangle.IsEmpty)
      {
        var start = HitTestHelper.GetCombinedItemStart(layout.Index, clientWidth);
        var size = new Size(ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
        return new Rectangle(start, size);
      }
      else
      {
        return fullVisibleClientRectangle;
      }
    }
  }
}
