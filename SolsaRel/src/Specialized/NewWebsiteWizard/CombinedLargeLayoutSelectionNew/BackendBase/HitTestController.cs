/*
 * Keeps the hovered and selected template items of the owning control, each as a previous and
 * current pair, and turns mouse and key notifications into State flag changes and repaints. Mouse
 * move and leave shift the current hover into previous before setting the new one. The hover
 * handler then clears the old flag, sets the new one and repaints both areas. Clicks and every
 * keyboard move end in NotifyMouseClick, so keys follow the same selection path as the mouse. A
 * changed selection is repainted, the owner is told its UI needs updating, and the new item is
 * scrolled into view. Keyboard moves treat the items as a grid with two items per row.
 */
using System;
using System.Drawing;
using System.Linq;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase {
  /// <summary>
  /// Controller of layout's hit result
  /// </summary>
  internal sealed class HitTestController {
    /// <summary>
    /// Previously hovered layout
    /// </summary>
    private BackendLayoutWrapper _previousHoverLayout = null;

    /// <summary>
    /// Currently hovered layout
    /// </summary>
    private BackendLayoutWrapper _currentHoverLayout = null;

    /// <summary>
    /// Previously selected layout
    /// </summary>
    private BackendLayoutWrapper _previousSelectedLayout = null;

    /// <summary>
    /// Currently selected layout
    /// </summary>
    private BackendLayoutWrapper _currentSelectedLayout = null;

    /// <summary>
    /// Owner of hit test result
    /// </summary>
    private readonly LayoutSelectRootControl _owner;

    /// <summary>
    /// Clear all properties to default state
    /// </summary>
    public void Clear() {
      // Only the references are reset here; State flags already set on items are not touched.
      this._previousHoverLayout = null;
      this._currentHoverLayout = null;
      this._previousSelectedLayout = null;
      this._currentSelectedLayout = null;
    }

    /// <summary>
    /// Create instance of <see cref="HitTestController"/>
    /// </summary>
    /// <param name="owner">Owner of hit test result</param>
    public HitTestController(LayoutSelectRootControl owner) {
      this._owner = owner;
    }

    /// <summary>
    /// Gets count of rows (per page)
    /// </summary>
    private int RowsPerPage {
      // Integer division counts only whole rows in the parent's client area, e.g. a height of 650
      // with a row stride of 200 (item height plus the 18-pixel gap) gives 3.
      get { return HitTestHelper.GetRowsPerPage(this._owner.Parent.ClientRectangle); }
    }

    /// <summary>
    /// Handler for changing hover layout
    /// </summary>
    private void handleHoverChanged() {
      var viewChanged = false;

      // Only the rectangles of the old and new items are invalidated, so just those two items
      // repaint.
      if (_previousHoverLayout.WasChanged(this._currentHoverLayout)) {
        if (this._previousHoverLayout != null) {
          var rect1 = calcDrawRectangle(this._previousHoverLayout);
          this._previousHoverLayout.State &= ~ItemState.Hover;
          this._owner.Invalidate(rect1);
          viewChanged = true;
        }

        if (this._currentHoverLayout != null) {
          var rect2 = calcDrawRectangle(this._currentHoverLayout);
          this._currentHoverLayout.State |= ItemState.Hover;
          this._owner.Invalidate(rect2);
          viewChanged = true;
        }
      }

      if (viewChanged) {
        // Update paints the pending invalidated areas at once instead of waiting for the message
        // queue.
        this._owner.Update();
      }
    }

    /// <summary>
    /// Handler for changing selected layout
    /// </summary>
    private void handleSelectedChanged(bool force) {
      var viewChanged = false;

      // With force set the previous/current comparison is skipped; NotifyMouseClick always passes
      // true because it has already compared them.
      if (force || _previousSelectedLayout.WasChanged(this._currentSelectedLayout)) {
        if (this._previousSelectedLayout != null) {
          var rect1 = calcDrawRectangle(this._previousSelectedLayout);
          this._previousSelectedLayout.State &= ~ItemState.Selected;
          this._owner.Invalidate(rect1);
          viewChanged = true;
        }
        if (this._currentSelectedLayout != null) {
          var rect2 = calcDrawRectangle(this._currentSelectedLayout);
          this._currentSelectedLayout.State |= ItemState.Selected;
          this._owner.Invalidate(rect2);
          viewChanged = true;
        }
      }

      if (viewChanged) {
        // The owner is told, the items are painted, and the view is scrolled last, only when some
        // item actually changed.
        this._owner.NotifyNeedUpdateUI();
        this._owner.Update();
        this.ensureLayoutVisible(this._currentSelectedLayout);
      }
    }

    /// <summary>
    /// Ensure that layout is visible (if need, will scroll control to layout's postition)
    /// </summary>
    private void ensureLayoutVisible(BackendLayoutWrapper layout) {
      if (layout != null) {
        var layoutRect = calcDrawRectangle(layout);
        // This is the visible band: it starts at the current vertical scroll position and is as
        // wide and high as the parent's client area.
        var clipRect = new Rectangle(0, this._owner.GetYScrollPosition(), this._owner.Parent.ClientRectangle.Width, this._owner.Parent.ClientRectangle.Height);

        // Scrolling happens only when the item is not wholly inside the band, so a partly visible
        // item is treated as hidden.
        if (!clipRect.Contains(layoutRect)) {
          var additionalOffset = this.calcAdditionalScrollOffset();

          if (layoutRect.Top <= clipRect.Top) {
            // For the first row the view goes to the very top so the 50-pixel top margin shows;
            // other rows end up with their top 50 pixels below the band top.
            if (layout.RowIndex <= 0) {
              this._owner.SetYScrollPosition(0, true);
            }
            else {
              this._owner.SetYScrollPosition(layoutRect.Top - 50, true);
            }
          }
          else {
            // The view scrolls down by how far the item sticks out below the band plus 18, then
            // adds the extra offset, e.g. item bottom 720 against band bottom 650 gives 70 + 18 =
            // 88 before the extra.
            int offset = (layoutRect.Bottom - clipRect.Bottom) + 18;
            this._owner.SetYScrollPosition(this._owner.GetYScrollPosition() + offset + additionalOffset, true);
          }
        }
      }
    }

    /// <summary>
    /// Calculate additional scroll offset
    /// </summary>
    /// <returns></returns>
    private int calcAdditionalScrollOffset() {
      var cliprectHeight = this._owner.Parent.ClientRectangle.Height;
      // The stride is item height plus the 18-pixel gap, and the remainder is the partial row left
      // at the bottom of the viewport, e.g. height 650 with stride 200 gives 50 + 18 = 68.
      var xinner = DimensionInfos.CoreGlobalInnerControlHeight + 18;
      return Math.Abs(cliprectHeight % xinner) + 18;
    }

    /// <summary>
    /// Calc draw rectangle
    /// </summary>
    private static Rectangle calcDrawRectangle(BackendLayoutWrapper layout) {
      return OneLayoutViewInfo.CalcDrawRectangle(layout);
    }

    /// <summary>
    /// Notify that user moved mouse
    /// </summary>
    /// <param name="hitInfo">Hit test result</param>
    public void NotifyMouseMove(HitTestResult hitInfo) {
      this._previousHoverLayout = this._currentHoverLayout;
      this._currentHoverLayout = hitInfo.Layout;
      // Hover is handled only when the item under the pointer differs; if the hit result holds no
      // layout, the handler only clears the old item.
      if (!this._previousHoverLayout.IsEqualTo(this._currentHoverLayout)) {
        this.handleHoverChanged();
      }
    }

    /// <summary>
    /// Notify that user leaved mouse from layout
    /// </summary>
    public void NotifyMouseLeave() {
      // Leaving the control moves the current hover into previous and sets current to null, so the
      // handler just removes the Hover flag from that item.
      this._previousHoverLayout = this._currentHoverLayout;
      this._currentHoverLayout = null;
      if (!this._previousHoverLayout.IsEqualTo(this._currentHoverLayout)) {
        this.handleHoverChanged();
      }
    }

    /// <summary>
    /// Notify that user double-clicked to layout
    /// </summary>
    /// <param name="hitInfo">Hit test result</param>
    public void NotifyMouseDoubleClick(HitTestResult hitInfo) {
      // Any hit, not only one on a layout itself, raises the owner's double-click notification.
      if (hitInfo.IsOnAny()) {
        this._owner.NotifyLayoutOrVariantDoubleClick();
      }
    }

    /// <summary>
    /// Notify that user clicked to layout
    /// </summary>
    /// <param name="hitInfo">Hit test result</param>
    public void NotifyMouseClick(HitTestResult hitInfo) {
      if (hitInfo.IsOnAny()) {
        // The old selection is kept first so the handler can remove its Selected flag.
        this._previousSelectedLayout = this._currentSelectedLayout;

        // A hit on something other than the layout itself leaves the current selection as it was.
        if (hitInfo.IsOnLayout()) {
          this._currentSelectedLayout = hitInfo.Layout;
        }

        if (!this._previousSelectedLayout.IsEqualTo(this._currentSelectedLayout)) {
          this.handleSelectedChanged(true);
        }
      }
    }

    /// <summary>
    /// Notify that user pressed page-up key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoPageUp(BackendLayoutWrapper[] infos) {
      // Null or empty lists are ignored, so no index is built when there is nothing to select.
      if (infos == null || infos.Length == 0) { return; }

      // A page is RowsPerPage rows of two items each, e.g. with index 9 selected and 3 rows per
      // page the target is max(9 - 6, 0) = 3.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - (2 * this.RowsPerPage), 0), infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed up arrow key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoUp(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      // Up moves one row back, which is two items; from index 1 the target clamps to 0.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 2, 0), infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed left arrow key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoLeft(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      // Left moves one item and can cross rows: from index 2, the left item of the second row, it
      // lands on index 1.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed right arrow key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoRight(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      // Right is clamped to the last index, so on the last item the target is that same item
      // again.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed down arrow key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoDown(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      // Down moves two items; with 6 items and index 4 selected it clamps to 5, which is in the
      // same row.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 2, infos.Length - 1), infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed page-down key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoPageDown(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      // Page down jumps 2 * RowsPerPage items and stops at the last item.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + (2 * this.RowsPerPage), infos.Length - 1), infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed home key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoFirst(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      // Home and End use the same click path as the arrows, so scrolling into view happens for
      // them too.
      var hitInfo = SelectionHelper.MakeHitInfoForIndex(0, infos);
      this.NotifyMouseClick(hitInfo);
    }

    /// <summary>
    /// Notify that user pressed end key
    /// </summary>
    /// <param name="infos">Layout collection</param>
    public void KeyboardGoLast(BackendLayoutWrapper[] infos) {
      if (infos == null || infos.Length == 0) { return; }

      var hitInfo = SelectionHelper.MakeHitInfoForIndex(infos.Length - 1, infos);
      this.NotifyMouseClick(hitInfo);
    }
  }
}
