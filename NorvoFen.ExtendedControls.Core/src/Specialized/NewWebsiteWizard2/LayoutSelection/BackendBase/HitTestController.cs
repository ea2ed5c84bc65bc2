/*
 * Turns hit-test results from mouse and keyboard input into hover, pressed and selected states on
 * layout items, and keeps the owning control repainted and informed. Each Notify method moves the
 * current hover or selection into the previous slot and stores the new result. When the two
 * differ, it calls a handler that clears flags on the old item, sets them on the new one,
 * invalidates both rectangles and forces an immediate repaint. A selection change then scrolls the
 * chosen item into view. Keyboard navigation computes a target index and sends it through
 * NotifyMouseClick, so it takes the same path as a left click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend;


namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    /// <summary>
    /// Used to analyze <see cref="T:System.Windows.Forms.MouseEventArgs"/> data with
    /// hit test. 
    /// </summary>
    internal sealed class HitTestController
    {
        /// <summary>
        /// Hover and selection are each kept as a previous and current pair. The handlers read
        /// both, so current must be moved into previous before a handler runs.
        /// </summary>
        private HitTestResult _previousHoverLayout;
        private HitTestResult _currentHoverLayout;

        private HitTestResult _previousSelectedLayout;
        private HitTestResult _currentSelectedLayout;

        /// <summary>
        /// Control that receives invalidations, repaint requests and change notifications. Its
        /// Parent's client area serves as the visible viewport.
        /// </summary>
        private readonly LayoutSelectContentControl _owner;

        /// <summary>
        /// Drops all tracked results without touching item states or repainting, so flags already
        /// set on items stay until later input clears them.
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
            this._owner = owner;
        }

        /// <summary>
        /// Counts only whole rows that fit in the parent's client height: the height is divided by
        /// the row step using integer division, so a partly visible row is not counted.
        /// </summary>
        private int RowsPerPage
        {
            get { return HitTestHelper.GetRowsPerPage(_owner.Parent.ClientRectangle); }
        }

        /// <summary>
        /// Handle hover changes
        /// </summary>
        private void handleHoverChanged(HitTestResult hitTestResult)
        {
            bool repaintRequested = false;

            if (_previousHoverLayout.WasChanged(_currentHoverLayout))
            {
                // The previous item loses hover and both preview-button flags together, so a
                // pressed or hovered button does not stay lit on an item the mouse has left.
                if (_previousHoverLayout?.Layout != null)
                {
                    var rectangle = calcDrawRectangleForInvalidate(_previousHoverLayout.Layout);
                    _previousHoverLayout.Layout.State &= ~ItemState.Hover;

                    _previousHoverLayout.Layout.State &= ~ItemState.PressedPreviewButton;
                    _previousHoverLayout.Layout.State &= ~ItemState.HoverPreviewButton;
                    _owner.Invalidate(rectangle);
                    repaintRequested = true;
                }

                if (_currentHoverLayout?.Layout != null)
                {
                    var rectangle = calcDrawRectangleForInvalidate(_currentHoverLayout.Layout);
                    _currentHoverLayout.Layout.State |= ItemState.Hover;

                    // Only the new item gets a preview-button flag: pressed when the hit test
                    // reports a mouse button held down, hover otherwise.
                    if (hitTestResult != null && hitTestResult.OverPreviewButton)
                    {
                        if (hitTestResult.MouseButtonDown)
                        {
                            // Pressed
                            _currentHoverLayout.Layout.State |= ItemState.PressedPreviewButton;
                        }
                        else
                        {
                            _currentHoverLayout.Layout.State |= ItemState.HoverPreviewButton;
                        }
                    }

                    _owner.Invalidate(rectangle);
                    repaintRequested = true;
                }
            }

            if (repaintRequested)
            {
                // Repaint
                _owner.Update();
                // Update paints the invalidated areas now, before the owner is told. With no
                // hovered item, the owner receives null and Point.Empty.
                if (_currentHoverLayout?.Layout == null)
                {
                    _owner.NotifyHoverChanged(null, Point.Empty);
                }
                else
                {
                    // The reported point is the bottom-left corner of the item's content area. The
                    // grid start is shifted by the content padding less 3 and 18 pixels, and the
                    // height is the content height plus 30. For index 0 the grid start is (10,
                    // 15), so with left and top padding of 20 the corner sits at x 27 and at y 17
                    // plus that height.
                    var combinedStart = HitTestHelper.GetCombinedItemStart(
                        _currentHoverLayout.Layout.Index, _owner.ClientSize.Width);

                    Size groesse = ImageInfos.LayoutInhaltSize;
                    groesse.Height += 30;

                    combinedStart.Offset(
                        ImageInfos.LayoutInhaltPadding.Left - 3,
                        ImageInfos.LayoutInhaltPadding.Top - 18);

                    Rectangle itemRectangle = new Rectangle(combinedStart, groesse);

                    Point clientStart = new Point(itemRectangle.Left, itemRectangle.Bottom);
                    Point screenStart = _owner.PointToScreen(clientStart);
                    _owner.NotifyHoverChanged(_currentHoverLayout.Layout, screenStart);
                }
            }
        }

        /// <summary>
        /// Called when image preview icon is clicked.
        /// </summary>
        private void handlePreviewClick(BackendLayoutWrapper layout)
        {
            // Passes the wrapped layout data to the owner and repaints at once, without changing
            // the selection.
            _owner.NotifyLayoutPreviewClick(layout.UnderlyingInfo);
            _owner.Update();
        }

        /// <summary>
        /// With force set, as in every call here, the clear-and-set runs even when WasChanged
        /// reports no change.
        /// </summary>
        private void handleSelectedChanged(bool force)
        {
            bool repaintRequested = false;
            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout?.Layout != null)
                {
                    var rectangle = calcDrawRectangleForInvalidate(_previousSelectedLayout.Layout);
                    _previousSelectedLayout.Layout.State &= ~ItemState.Selected;
                    _owner.Invalidate(rectangle);
                    repaintRequested = true;
                }

                if (_currentSelectedLayout?.Layout != null)
                {
                    var rectangle = calcDrawRectangleForInvalidate(_currentSelectedLayout.Layout);
                    _currentSelectedLayout.Layout.State |= ItemState.Selected;
                    _owner.Invalidate(rectangle);
                    repaintRequested = true;
                }
            }

            if (repaintRequested)
            {
                // The owner refreshes dependent UI before the repaint, and scrolling comes last,
                // after the new selection is already painted.
                _owner.NotifyNeedUpdateUI();

                // Repaint
                _owner.Update();

                ensureLayoutVisible(_currentSelectedLayout?.Layout);
            }
        }

        private void ensureLayoutVisible(BackendLayoutWrapper layout)
        {
            if (layout != null)
            {
                // The block rectangle is compared with a viewport that starts at the current
                // vertical scroll position and has the parent's client size. The variable named
                // fullyVisible is true when the block overlaps the viewport at all. Scrolling
                // happens when there is no overlap, or when there is overlap and
                // ScrollPartiallyVisibleSelectedIntoView is set. In that second case, blocks
                // already in view also move.
                var blockScrollBoundaries = calcDrawRectangleForScrollVisible(layout);


                // Scroll into view

                Rectangle visiblePart = new Rectangle(
                    0,
                    _owner.GetYScrollPosition(),
                    _owner.Parent.ClientRectangle.Width,
                    _owner.Parent.ClientRectangle.Height);

                // At least partially visible?
                var fullyVisible = visiblePart.IntersectsWith(blockScrollBoundaries);

                // Scroll to top of partially visible elements?
                if ((fullyVisible && DimensionInfos.ScrollPartiallyVisibleSelectedIntoView) || fullyVisible == false)
                {
                    // The extra offset is used only when scrolling down.
                    var offset = calcAdditionalScrollOffset();

                    // Scroll up?
                    if (blockScrollBoundaries.Top <= visiblePart.Top)
                    {
                        // A block at or above the viewport top that sits in the first row scrolls
                        // to 0, so the top margin shows. A block in any other row scrolls to 15
                        // pixels above its top.
                        if (layout.GetRowIndex(_owner.ClientSize.Width) <= 0)
                        {
                            // Ganz oben
                            _owner.SetYScrollPosition(0, true);
                        }
                        else
                        {
                            var newTop = blockScrollBoundaries.Top - 15;
                            _owner.SetYScrollPosition(newTop, true);
                        }
                    }
                    else
                    {
                        // Scroll down
                        var blockOffsetMarginForTop = 18;
                        // Scrolling down moves by the overhang below the viewport, plus an
                        // 18-pixel margin, plus the extra offset. For a block bottom of 700 under
                        // a viewport bottom of 617, that is 83 + 18 plus the offset.
                        var addValue = (blockScrollBoundaries.Bottom - visiblePart.Bottom) + blockOffsetMarginForTop;
                        _owner.SetYScrollPosition(_owner.GetYScrollPosition() + addValue + offset, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the remainder of the parent's client height divided by the row step, minus 12.
        /// With a height of 617 and a step of 232 this gives 153 - 12 = 141. A height that is an
        /// exact multiple of the step gives -12, which shortens the downward scroll.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            // Weil kein ganzzahliges Vielfaches sichtbarer Elemente angezeigt werden kann.
            // Beispiel: Sichtbarer Bereich hoch 617. Blockhoehe: 244. Jeder Block im oberen Bereich ist unten um 12px abgeschnitten.
            //           617 % 232 = 153. 232-153 = 79. Wir benoetigen aber +12px fuer die Kuerzung bei Block 3. Also 79+12 = 91.
            //           Somit wird ein zusaetzlicher Scroll nach unten benoetigt, damit der letzte Block in voller Groesse sichtbar ist.
            //
            // Alternativberechnung: Scroll auf Top setzen und wieder runter. Differenz ist (wie vorher berechnet) der neue Offset.

            var height = _owner.Parent.ClientRectangle.Height;
            // Same row step as GetRowsPerPage uses.
            var blockHeightTotal = DimensionInfos.CoreGlobalInnerControlHeight - 12;
            var fakeDifference = Math.Abs(height % blockHeightTotal) - 12;
            return fakeDifference;
        }

        private Rectangle calcDrawRectangleForScrollVisible(BackendLayoutWrapper layout)
        {
            // Differs from the invalidation rectangle only by passing an empty area instead of the
            // owner's full visible client area.
            return OneLayoutViewInfo.CalcDrawRectangle(Rectangle.Empty, layout, _owner.ClientSize.Width);
        }

        private Rectangle calcDrawRectangleForInvalidate(BackendLayoutWrapper layout)
        {
            return OneLayoutViewInfo.CalcDrawRectangle(
                _owner.GetFullVisibleClientArea(),
                layout, _owner.ClientSize.Width);
        }

        /// <summary>
        /// Runs on every mouse move, but handleHoverChanged is called only when IsEqualTo reports a
        /// difference from the stored result.
        /// </summary>
        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            // Hover
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = hitInfo;
            if (_previousHoverLayout.IsEqualTo(_currentHoverLayout) == false)
            {
                handleHoverChanged(hitInfo);
            }
        }

        /// <summary>
        /// Clears hover as if the mouse had moved onto nothing. Passing null means no
        /// preview-button flag is set.
        /// </summary>
        public void NotifyMouseLeave()
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = null;
            if (_previousHoverLayout.IsEqualTo(_currentHoverLayout) == false)
            {
                handleHoverChanged(null);
            }
        }

        /// <summary>
        /// Double-clicks on the preview button are ignored. Any other hit reports the item's
        /// underlying data.
        /// </summary>
        public void NotifyMouseDoubleClick(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnAny())
            {
                if (hitInfo.OverPreviewButton == false)
                {
                    _owner.NotifyLayoutDoubleClick(hitInfo.Layout.UnderlyingInfo);
                }
            }
        }

        /// <summary>
        /// Uses the same gate as double-click: only hits away from the preview button forward the
        /// prepared arguments.
        /// </summary>
        public void NotifyRightClick(HitTestResult hitInfo, LayoutItemRightClickEventArgs args)
        {
            if (hitInfo.IsOnAny())
            {
                if (hitInfo.OverPreviewButton == false)
                {
                    _owner.NotifyRightClickOnItem(args);
                }
            }
        }

        /// <summary>
        /// Reacts only to a press on a layout's preview button, setting the pressed flag and
        /// repainting at once. The flag is cleared again when hover leaves the item.
        /// </summary>
        public void NotifyMouseDown(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnLayout() && hitInfo.OverPreviewButton)
            {
                if (hitInfo.OverPreviewButton)
                {
                    // Pressed
                    hitInfo.Layout.State |= ItemState.PressedPreviewButton;
                }

                var rectangle = calcDrawRectangleForInvalidate(hitInfo.Layout);
                _owner.Invalidate(rectangle);
                _owner.Update();
            }
        }

        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left, Point? pos = null)
        {
            // A click on the preview button opens the preview and leaves the selection as it is.
            // Any other click on a layout selects that layout, but only if IsEqualTo reports it
            // differs from the current selection.
            if (hitInfo.IsOnLayout())
            {
                if (hitInfo.OverPreviewButton)
                {
                    handlePreviewClick(hitInfo.Layout);

                    var rectangle = calcDrawRectangleForInvalidate(hitInfo.Layout);
                    _owner.Invalidate(rectangle);
                }
                if (hitInfo.OverPreviewButton == false)
                {
                    // Selected layout
                    _previousSelectedLayout = _currentSelectedLayout;
                    _currentSelectedLayout = hitInfo;
                    if (_previousSelectedLayout.IsEqualTo(_currentSelectedLayout) == false)
                    {
                        // The rectangle is invalidated again after the handler's own repaint, so
                        // the item is drawn once more on the next paint.
                        handleSelectedChanged(true);

                        var rectangle = calcDrawRectangleForInvalidate(hitInfo.Layout);
                        _owner.Invalidate(rectangle);
                    }
                }

                // A right click also selects the item first. It then builds arguments holding pos
                // converted to screen coordinates; a missing pos becomes the client origin.
                if (buttons == MouseButtons.Right)
                {
                    var args = new LayoutItemRightClickEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, _owner.PointToScreen(pos.GetValueOrDefault()));
                    NotifyRightClick(hitInfo, args);
                }
            }
        }

        /// <summary>
        /// Moves back by one page of items, columns times whole rows, stopping at index 0. With 4
        /// columns, 2 rows per page and index 5 selected, the target is 5 - 8 = -3, which is
        /// clamped to 0. A null or empty array does nothing.
        /// </summary>
        public void KeyboardGoPageUp(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(
                    Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - (HitTestHelper.GetColumnCount(_owner.ClientSize.Width) * RowsPerPage), 0),
                    infos);
                NotifyMouseClick(testResult);
            }
        }

        /// <summary>
        /// One row up means going back by the column count, clamped at 0.
        /// </summary>
        public void KeyboardGoUp(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(
                    Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - HitTestHelper.GetColumnCount(_owner.ClientSize.Width), 0),
                    infos);
                NotifyMouseClick(testResult);
            }
        }

        /// <summary>
        /// Left and right step by one index, so they wrap across row ends instead of stopping at
        /// the row edge.
        /// </summary>
        public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(
                    Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0),
                    infos);
                NotifyMouseClick(testResult);
            }
        }

        public void KeyboardGoRight(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(
                    Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1),
                    infos);
                NotifyMouseClick(testResult);
            }
        }

        /// <summary>
        /// The target is clamped to the last index: with 10 items, 4 columns and index 8, the
        /// result 12 becomes 9.
        /// </summary>
        public void KeyboardGoDown(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(
                    Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + HitTestHelper.GetColumnCount(_owner.ClientSize.Width), infos.Length - 1),
                    infos);
                NotifyMouseClick(testResult);
            }
        }

        /// <summary>
        /// Mirrors page up and clamps to the last index.
        /// </summary>
        public void KeyboardGoPageDown(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(
                    Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + (HitTestHelper.GetColumnCount(_owner.ClientSize.Width) * RowsPerPage), infos.Length - 1),
                    infos);
                NotifyMouseClick(testResult);
            }
        }

        /// <summary>
        /// Jumps straight to index 0. Like every keyboard move, it goes through NotifyMouseClick
        /// with the default left button.
        /// </summary>
        public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(0, infos);
                NotifyMouseClick(testResult);
            }
        }

        public void KeyboardGoLast(BackendLayoutWrapper[] infos)
        {
            if (infos?.Length > 0)
            {
                var testResult = SelectionHelper.MakeHitInfoForIndex(infos.Length - 1, infos);
                NotifyMouseClick(testResult);
            }
        }
    }
}
