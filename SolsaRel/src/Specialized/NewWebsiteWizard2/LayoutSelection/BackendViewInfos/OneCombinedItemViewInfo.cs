/*
 * Maps a mouse position to the layout tile under it in a grid of equal cells, and reports whether
 * the pointer is over that tile's select or preview button. The column comes from X, the row from
 * Y after an 11-pixel shift, and the two are combined with the column count derived from the
 * client width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
  internal static class OneCombinedItemViewInfo
  {
    public static HitTestResult HitTest(HitTestInput input)
    {
      // A new result is built on every call; when no tile is hit, Layout stays null and every flag
      // stays false.
      var result = new HitTestResult();

      var point = input.Location;
      point.X = point.X - 0;
      var itemWidth = DimensionInfos.OneLayoutBlockWidth + 18;
      // Negative coordinates are rejected before dividing, because integer division rounds toward
      // zero and would put a point just left of the grid into column 0.
      if (point.X >= 0)
      {
        var itemIndex = point.X / itemWidth;

        // errechnetes Top == Image.Top
        point.Y = point.Y - 11;
        var itemHeight = DimensionInfos.OneLayoutBlockHeight + 18;
        if (point.Y >= 0)
        {
          var rowIndex = point.Y / itemHeight;
          var localY = point.Y % itemHeight;
          if (
              (localY >= ImageInfos.LayoutInhaltPadding.Top - 18)
              &&
              (localY <= ImageInfos.LayoutRahmenHeight - ImageInfos.LayoutInhaltPadding.Bottom + 1)
              )
          {
            // welche Spalte wird gezeigt?
            var columnCount = HitTestHelper.GetColumnCount(input.ClientWidth);
            if (itemIndex <= columnCount - 1)
            {
              // welches Element?
              var index = rowIndex * columnCount + itemIndex;
              if (
                  (index >= 0) && (index < input.Infos.Length)
                  )
              {
                var localX = point.X % itemWidth;
                if (
                    (localX >= ImageInfos.LayoutInhaltPadding.Left - 1)
                    &&
                    (localX <= ImageInfos.LayoutRahmenWidth - ImageInfos.LayoutInhaltPadding.Right + 1)
                    )
                {
                  result.Layout = input.Infos[index];
                  // Shifts the point into content coordinates, so the button rectangles are
                  // measured from the top-left of the padded content area.
                  var local = new Point(localX, localY);
                  local.Offset(
                      -ImageInfos.LayoutInhaltPadding.Left,
                      -ImageInfos.LayoutInhaltPadding.Top
                      );
                  if (input.ShowSelectButton)
                  {
                    if (result.Layout.SelectButtonRect.Contains(local))
                    {
                      result.OverSelectButton = true;
                    }
                  }

                  if (result.Layout.PreviewButtonRect.Contains(local))
                  {
                    result.OverPreviewButton = true;
                  }

                  // Reads the mouse state at the time of the call, not at the time the location
                  // was captured.
                  result.MouseButtonDown = (Control.MouseButtons == MouseButtons.Left);
                }
              }
            }
          }
        }
      }

      return result;
    }
  }
}
