/*
 * Turns hit-test results from the owning layout grid into item State changes, repaints and owner
 * notifications. Keyboard navigation goes through the same click path. HitTestController keeps the
 * previous and current hover and selection results; hover events and clicks shift current into
 * previous and then compare the two. After that, flags are cleared on the old item and set on the
 * new one, both rectangles are invalidated, and Update forces an immediate repaint. Selection
 * changes also raise the owner's update notification and scroll the selected item into view.
 * HitTestHelper holds the grid arithmetic, and KeyTwicePressPreventer filters fast repeats of one
 * key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    sealed class HitTestController
    {
        /// <summary>
        /// Each previous/current pair holds the result from the earlier event and the latest one.
        /// The previous result is kept so its flags can be removed once a newer result replaces it.
        /// Any of these may be null.
        /// </summary>
        private HitTestResult _previousHoverLayout;
        private HitTestResult _currentHoverLayout;
        private HitTestResult _previousSelectedLayout;
        private HitTestResult _currentSelectedLayout;
        /// <summary>
        /// The owner's Parent must be set: RowsPerPage, scrolling and invalidation rectangles all
        /// read Parent.ClientRectangle.
        /// </summary>
        private readonly LayoutSelectContentControl _owner;

        /// <summary>
        /// Forgets hover and selection results without touching any item State; the owner calls it
        /// after replacing all wrappers.
        /// </summary>
        public void Clear()
        {
            _previousHoverLayout = null;
            _currentHoverLayout = null;
            _previousSelectedLayout = null;
            _currentSelectedLayout = null;
        }

        public HitTestController(LayoutSelectContentControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Whole rows that fit in the parent's visible height, with partial rows dropped; e.g. a
        /// height of 350 with a row step of 100 gives 3.
        /// </summary>
        private int RowsPerPage
        {
            get { return HitTestHelper.GetRowsPerPage(_owner.Parent.ClientRectangle); }
        }

        private void handleHoverChanged(HitTestResult hitTestResult)
        {
            bool changed = false;

            if (_previousHoverLayout.WasChanged(_currentHoverLayout))
            {
                // The old item loses hover and every hover and pressed button flag. Without this,
                // a button pressed and then left by the mouse would stay drawn as pressed.
                if (_previousHoverLayout?.Layout != null)
                {
                    // den bisher Item-Hover entfernen
                    var invalidareRect = calcDrawRectangleForInvalidate(_previousHoverLayout.Layout);
                    _previousHoverLayout.Layout.State &= ~ItemState.Hover;
                    _previousHoverLayout.Layout.State &= ~ItemState.PressedSelectButton;
                    _previousHoverLayout.Layout.State &= ~ItemState.PressedPreviewButton;
                    _previousHoverLayout.Layout.State &= ~ItemState.HoverPreviewButton;
                    _previousHoverLayout.Layout.State &= ~ItemState.HoverSelectButton;
                    _owner.Invalidate(invalidareRect);
                    changed = true;
                }
                if (_currentHoverLayout?.Layout != null)
                {
                    // Hover Item merken
                    var invalidareRect = calcDrawRectangleForInvalidate(_currentHoverLayout.Layout);
                    // Over a button, the button flag becomes pressed while the mouse button is
                    // down, and hover otherwise. The two buttons are checked independently.
                    _currentHoverLayout.Layout.State |= ItemState.Hover;

                    if (hitTestResult != null && hitTestResult.OverPreviewButton)
                    {
                        if (hitTestResult.MouseButtonDown)
                        {
                            _currentHoverLayout.Layout.State |= ItemState.PressedPreviewButton;
                        }
                        else
                        {
                            _currentHoverLayout.Layout.State |= ItemState.HoverPreviewButton;
                        }
                    }
                    if (hitTestResult != null && hitTestResult.OverSelectButton)
                    {
                        if (hitTestResult.MouseButtonDown)
                        {
                            _currentHoverLayout.Layout.State |= ItemState.PressedSelectButton;
                        }
                        else
                        {
                            _currentHoverLayout.Layout.State |= ItemState.HoverSelectButton;
                        }
                    }
                    _owner.Invalidate(invalidareRect);
                    changed = true;
                }
            }
            // Update paints both invalidated rectangles at once, rather than waiting for the next
            // idle paint.
            if (changed)
            {
                _owner.Update();
            }
        }

        private void handlePreviewClick(BackendLayoutWrapper layout)
        {
            _owner.NotifyLayoutPreviewClick(layout.UnderlyingInfo);
            _owner.Update();
        }

        /// <summary>
        /// Relies on _currentSelectedLayout already holding the clicked result, which
        /// NotifyMouseClick sets before it calls this.
        /// </summary>
        private void handleSelectClick(BackendLayoutWrapper layout)
        {
            _owner.NotifyLayoutSelectClick(layout.UnderlyingInfo);
            _owner.Update();

            ensureLayoutVisible(_currentSelectedLayout.Layout);
        }

        private void handleSelectedChanged(bool force)
        {
            bool changed = false;

            // With force true, the change check is skipped. The old Selected flag is cleared
            // before the new one is set, so when both refer to the same item, that item ends up
            // selected.
            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout?.Layout != null)
                {
                    // den bisher Selected-Item entfernen
                    var invalidareRect = calcDrawRectangleForInvalidate(_previousSelectedLayout.Layout);
                    _previousSelectedLayout.Layout.State &= ~ItemState.Selected;
                    _owner.Invalidate(invalidareRect);
                    changed = true;
                }
                if (_currentSelectedLayout?.Layout != null)
                {
                    // Selected-Item merken
                    var invalidareRect = calcDrawRectangleForInvalidate(_currentSelectedLayout.Layout);
                    _currentSelectedLayout.Layout.State |= ItemState.Selected;
                    _owner.Invalidate(invalidareRect);
                    changed = true;
                }
            }
            if (changed)
            {
                // Raises the owner's NeedUpdateUI event, then repaints and scrolls the new
                // selection into view.
                _owner.NotifyNeedUpdateUI();
                _owner.Update();

                ensureLayoutVisible(_currentSelectedLayout?.Layout);
            }
        }

        private void ensureLayoutVisible(BackendLayoutWrapper layout)
        {
            // Gets the item rectangle with an empty visible area and compares it with a viewport
            // of the parent's client size, placed at the current scroll offset. Nothing scrolls if
            // the item lies fully inside.
            if (layout != null)
            {
                var itemRect = calcDrawRectangleForScrollVisible(layout);
                var visibleRect = new Rectangle(0, _owner.GetYScrollPosition(), _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

                if (!visibleRect.Contains(itemRect))
                {
                    int additionalOffset = calcAdditionalScrollOffset();

                    // Scrolling up puts the item's top just below the top padding. An item in the
                    // first row scrolls to 0 instead, so the padding above it stays visible.
                    if (itemRect.Top <= visibleRect.Top)
                    {
                        // Scroll nach oben
                        int rowIndex = layout.GetRowIndex(_owner.ClientSize.Width);
                        if (rowIndex <= 0)
                        {
                            _owner.SetYScrollPosition(0, true);
                        }
                        else
                        {
                            int offset = itemRect.Top - DimensionInfos.InnerControlPaddingTop;
                            _owner.SetYScrollPosition(offset, true);
                        }
                    }
                    else
                    {
                        // Scroll nach unten
                        int offset = itemRect.Bottom - visibleRect.Bottom + DimensionInfos.InnerControlPaddingBottom;
                        _owner.SetYScrollPosition(_owner.GetYScrollPosition() + offset + additionalOffset, true);
                    }
                }
            }
        }

        /// <summary>
        /// The remainder of the viewport height divided by one row step (row height plus bottom
        /// padding), plus the bottom padding; e.g. height 450 and step 100 give 50 plus the
        /// padding.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            int cur_y = _owner.Parent.ClientRectangle.Height;
            int curWerter = DimensionInfos.CoreGlobalInnerControlHeight + DimensionInfos.InnerControlPaddingBottom;

            return Math.Abs(cur_y % curWerter) + DimensionInfos.InnerControlPaddingBottom;
        }

        /// <summary>
        /// Unlike calcDrawRectangleForInvalidate, this passes Rectangle.Empty as the visible area;
        /// ensureLayoutVisible compares the result with a scroll-offset viewport.
        /// </summary>
        private Rectangle calcDrawRectangleForScrollVisible(BackendLayoutWrapper layout)
        {
            return OneLayoutViewInfo.CalcDrawRectangle(Rectangle.Empty, layout, _owner.ClientSize.Width);
        }

        private Rectangle calcDrawRectangleForInvalidate(BackendLayoutWrapper layout)
        {
            return OneLayoutViewInfo.CalcDrawRectangle(_owner.GetFullVisibleClientArea(), layout, _owner.ClientSize.Width);
        }

        /// <summary>
        /// The result is stored even when it has no Layout, so moving onto empty space still clears
        /// hover on the previous item.
        /// </summary>
        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = hitInfo;

            if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
            {
                handleHoverChanged(hitInfo);
            }
        }

        /// <summary>
        /// Passes null as the hit, so no button flags can be set. Only the previous item's flags
        /// are cleared.
        /// </summary>
        public void NotifyMouseLeave()
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = null;

            if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
            {
                handleHoverChanged(null);
            }
        }

        public void NotifyMouseDoubleClick(HitTestResult hitInfo)
        {

            // Raises LayoutDoubleClick only when hitInfo.IsOnAny() is true and the pointer is over
            // neither button.
            if (hitInfo.IsOnAny()
                && !hitInfo.OverPreviewButton
                && !hitInfo.OverSelectButton)
            {
                _owner.NotifyLayoutDoubleClick(hitInfo.Layout.UnderlyingInfo);
            }
        }


        /// <summary>
        /// Only sets the pressed flags and repaints the item; the action itself waits for
        /// NotifyMouseClick. The pressed flags are cleared when hover leaves the item.
        /// </summary>
        public void NotifyMouseDown(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnLayout())
            {
                if (hitInfo.OverPreviewButton || hitInfo.OverSelectButton)
                {
                    // Item merken
                    if (hitInfo.OverPreviewButton)
                    {
                        hitInfo.Layout.State |= ItemState.PressedPreviewButton;
                    }
                    if (hitInfo.OverSelectButton)
                    {
                        hitInfo.Layout.State |= ItemState.PressedSelectButton;
                    }
                    var invalidareRect = calcDrawRectangleForInvalidate(hitInfo.Layout);
                    _owner.Invalidate(invalidareRect);
                    _owner.Update();
                }
            }
        }

        public void NotifyMouseClick(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnLayout())
            {
                if (hitInfo.OverPreviewButton)
                {
                    // Preview
                    handlePreviewClick(hitInfo.Layout);
                    var invalidareRect = calcDrawRectangleForInvalidate(hitInfo.Layout);

                    _owner.Invalidate(invalidareRect);
                }

                // Any click not on the preview button changes the selection. A preview-button
                // click changes it only when the select button is hidden.
                if (!hitInfo.OverPreviewButton || !_owner.ShowSelectButton)
                {
                    // The select event is raised only when the new result differs from the
                    // previous selection and the pointer is over the select button.
                    _previousSelectedLayout = _currentSelectedLayout;
                    _currentSelectedLayout = hitInfo;

                    if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
                    {
                        handleSelectedChanged(true);

                        if (hitInfo.OverSelectButton)
                        {
                            // Auswahl
                            handleSelectClick(hitInfo.Layout);
                        }
                        var invalidareRect = calcDrawRectangleForInvalidate(hitInfo.Layout);
                        _owner.Invalidate(invalidareRect);
                    }
                }
            }
        }

        /// <summary>
        /// Each keyboard move works out a target index from the selected index, clamps it to
        /// 0..Length-1 and replays it as a click. Selection, repaint, notification and scrolling
        /// then follow the mouse path. E.g. with 4 columns and 3 rows per page, PageUp from index 5
        /// goes to max(5 - 12, 0) = 0.
        /// </summary>
        public void KeyboardGoPageUp(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - (HitTestHelper.GetColumnCount(_owner.ClientSize.Width) * RowsPerPage), 0), infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoUp(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - HitTestHelper.GetColumnCount(_owner.ClientSize.Width), 0), infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoRight(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
            NotifyMouseClick(hit);
        }

        /// <summary>
        /// Down from index 9 of 11 items with 4 columns goes to min(13, 10) = 10, the last item.
        /// </summary>
        public void KeyboardGoDown(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + HitTestHelper.GetColumnCount(_owner.ClientSize.Width), infos.Length - 1), infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoPageDown(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + (HitTestHelper.GetColumnCount(_owner.ClientSize.Width) * RowsPerPage), infos.Length - 1), infos);
            NotifyMouseClick(hit);
        }

        /// <summary>
        /// Home and End ignore the current selection and go to index 0 or Length - 1.
        /// </summary>
        public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(0, infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoLast(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0) { return; }

            var hit = SelectionHelper.MakeHitInfoForIndex(infos.Length - 1, infos);
            NotifyMouseClick(hit);
        }
    }

    static class HitTestHelper
    {
        /// <summary>
        /// Counts how many blocks fit, with the gap placed between blocks but not after the last.
        /// E.g. block 200, gap 20, width 650: 200, 420 and 640 fit, and the loop ends with 3. The
        /// result is 0 when one block is wider than the client.
        /// </summary>
        public static int GetColumnCount(int clientWidth)
        {
            int itemOuterWidth = DimensionInfos.OneLayoutBlockWidth;
            int result = 0;
            int width = 0;

            do
            {
                width += itemOuterWidth;

                if (width > clientWidth)
                {
                    break;
                }
                result++;
                width += DimensionInfos.OneLayoutBlockDistanceX;

            } while (width < clientWidth);

            return result;
        }

        /// <summary>
        /// Lazily tests every index in order against the rectangle. The loop runs over the full
        /// item count, however small the rectangle is.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount, int clientWidth)
        {
            int i = 0;
            while (i < itemCount)
            {
                if (getItemRectangle(i, clientWidth).IntersectsWith(rectangle))
                {
                    yield return i;
                }
                i++;
            }
        }

        public static int GetRowsPerPage(Rectangle rectangle)
        {
            return rectangle.Height / (DimensionInfos.CoreGlobalInnerControlHeight + DimensionInfos.InnerControlPaddingBottom);
        }

        /// <summary>
        /// Items fill rows left to right. x has no left padding, and y starts at the top padding.
        /// At least one column is assumed, e.g. 3 columns with index 4 gives row 1, column 1.
        /// </summary>
        public static Point GetCombinedItemStart(int index, int clientWidth)
        {
            var columnCount = Math.Max(1, GetColumnCount(clientWidth));
            int row = index / columnCount;

            return new Point((index % columnCount) * (DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX),
                DimensionInfos.InnerControlPaddingTop + (row * (DimensionInfos.OneLayoutBlockHeight + DimensionInfos.OneLayoutBlockDistanceY)));
        }

        private static Rectangle getItemRectangle(int index, int clientWidth)
        {
            return new Rectangle(GetCombinedItemStart(index, clientWidth), new Size(DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight));
        }
    }

    /// <summary>
    /// Remembers only the last recorded key and its time. A repeat of that same key within
    /// Math.Max(100, SystemInformation.KeyboardDelay) milliseconds counts as too fast. A different
    /// key, or the initial Keys.None state, never does.
    /// </summary>
    class KeyTwicePressPreventer
    {
        private Keys _currentKeyboardState;
        private DateTime _date;

        public bool WasPressedTooFast(Keys keys)
        {
            var now = DateTime.Now;
            if (_currentKeyboardState == keys)
            {
                return (now - _date).TotalMilliseconds < Math.Max(100, SystemInformation.KeyboardDelay);
            }
            return false;
        }

        public void RecordKey(Keys keys)
        {
            _currentKeyboardState = keys;
            _date = DateTime.Now;
        }
    }
}
