/*
 * Keeps hover and selection state for the header items of a TopSelectionRootControl and turns
 * mouse, mouse-leave and keyboard input into repaints, events and scrolling. Each input method
 * first moves the current hover or selection into a previous field and stores the new one. Only
 * when the two differ does it call a handler that clears the flag on the old item, sets it on the
 * new one, invalidates both rectangles and forces an immediate Update. Clicks raise a cancellable
 * changing event before the selection is stored, a changed event after it, and then a right-click
 * event. Keyboard navigation reuses the click path with a built hit result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase
{
    /// <summary>
    /// Holds no item list of its own; it only keeps references to the wrappers it was handed
    /// through hit results and flips their State flags.
    /// </summary>
    internal sealed class HitTestController
    {
        private readonly TopSelectionRootControl _owner;

        /// <summary>
        /// Null until the first mouse move, so the first move always repaints the plus area.
        /// </summary>
        private bool? _previousPlusHover;

        public HitTestController(TopSelectionRootControl owner)
        {
            _owner = owner;
        }

        private bool? _currentPlusHover;

        /// <summary>
        /// Each previous/current pair is shifted on every notification, so the previous field
        /// always describes the state just before the latest input.
        /// </summary>
        private BackendHeaderItemWrapper _previousHoverLayout;

        private BackendHeaderItemWrapper _currentHoverLayout;

        private BackendHeaderItemWrapper _previousSelectedLayout;

        private BackendHeaderItemWrapper _currentSelectedLayout;

        /// <summary>
        /// Only drops the references: the Selected flag on the item and the painted output stay as
        /// they are until something else repaints.
        /// </summary>
        public void RemoveSelection()
        {
            _previousSelectedLayout = null;
            _currentSelectedLayout = null;
        }

        private void handlePlusChanged()
        {
            // Update after Invalidate paints the plus area at once instead of waiting for the next
            // paint message.
            _owner.Invalidate(_owner.GetPlusRect());
            _owner.Update();
        }

        private void handleHoverChanged()
        {
            bool moreToDo = false;

            // Clears Hover on the old item and sets it on the new one, invalidating both
            // rectangles, and then paints once for both.
            if (_previousHoverLayout.WasChanged(_currentHoverLayout))
            {
                if (_previousHoverLayout != null)
                {
                    Rectangle drawRectangle = calcDrawRectangle(_previousHoverLayout);
                    _previousHoverLayout.State &= ~ItemState.Hover;
                    _owner.Invalidate(drawRectangle);
                    moreToDo = true;
                }

                if (_currentHoverLayout != null)
                {
                    Rectangle drawRectangle = calcDrawRectangle(_currentHoverLayout);
                    _currentHoverLayout.State |= ItemState.Hover;
                    _owner.Invalidate(drawRectangle);
                    moreToDo = true;
                }
            }

            if (moreToDo)
            {
                _owner.Update();
            }
        }

        private void handleSelectedChanged(bool force)
        {
            bool moreToDo = false;

            // With force set, the old and new items are repainted even when WasChanged reports no
            // change.
            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout != null)
                {
                    Rectangle drawRectangle = calcDrawRectangle(_previousSelectedLayout);
                    _previousSelectedLayout.State &= ~ItemState.Selected;
                    _owner.Invalidate(drawRectangle);
                    moreToDo = true;
                }

                if (_currentSelectedLayout != null)
                {
                    Rectangle drawRectangle = calcDrawRectangle(_currentSelectedLayout);
                    _currentSelectedLayout.State |= ItemState.Selected;
                    _owner.Invalidate(drawRectangle);
                    moreToDo = true;
                }
            }

            if (moreToDo)
            {
                // After painting, the current selection is scrolled into view, so a keyboard move
                // past the visible edge brings the item on screen.
                _owner.NotifyNeedUpdateUI();
                _owner.Update();
                ensureLayoutVisible(_currentSelectedLayout);
            }
        }

        private void ensureLayoutVisible(BackendHeaderItemWrapper layout)
        {
            if (layout != null)
            {
                Rectangle rc = calcDrawRectangle(layout);
                // The visible window is expressed in content coordinates: it starts at the current
                // horizontal scroll offset and is as wide as the parent's client area.
                Rectangle visibleSource = new Rectangle(_owner.GetXScrollPosition(), 0, _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

                if (!visibleSource.Contains(rc))
                {
                    int extraOffset = calcAdditionalScrollOffset();

                    // An item cut off on the left is aligned to the left edge with an 8 pixel
                    // margin. Otherwise the view scrolls right by the overflow plus a remainder
                    // offset, for example a right edge 30 pixels past the view scrolls by 30 plus
                    // that offset.
                    if (rc.Left <= visibleSource.Left)
                    {
                        _owner.SetXScrollPosition(rc.Left - 8, true);
                        return;
                    }

                    int diff = rc.Right - visibleSource.Right;
                    _owner.SetXScrollPosition(_owner.GetXScrollPosition() + diff + extraOffset, true);
                }
            }
        }

        private int calcAdditionalScrollOffset()
        {
            int outerWidth = _owner.Parent.ClientRectangle.Width;
            int oneLayoutW = DimensionInfos.OneLayoutBlockWidth + 1;
            // Returns the part of the parent width left over after whole blocks, plus one. For
            // example, with a width of 500 and a block of 120 including its one pixel gap, 500 %
            // 120 = 20, so 21 is returned.
            return Math.Abs(outerWidth % oneLayoutW) + 1;
        }

        // The draw rectangle is defined per layout.
        private static Rectangle calcDrawRectangle(BackendHeaderItemWrapper layout)
        {
            return OneHeaderItemViewInfo.CalcDrawRectangle(layout);
        }

        #region Hover

        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = hitInfo.Layout;

            if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
            {
                handleHoverChanged();
            }

            _previousPlusHover = _currentPlusHover;
            _currentPlusHover = hitInfo.OverPlus;

            // Repaints when the plus hover flips, and on the very first move, while the previous
            // value is still null.
            if ((_previousPlusHover == null) || (_currentPlusHover != _previousPlusHover))
            {
                handlePlusChanged();
            }
        }

        /// <summary>
        /// Treats leaving as hovering nothing, so the last hovered item loses its Hover flag.
        /// </summary>
        public void NotifyMouseLeave()
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = null;

            if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
            {
                handleHoverChanged();
            }
        }

        #endregion Hover

        #region Selection

        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedLayoutChanging;

        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedLayoutChanged;

        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left, Point? pos = null)
        {
            if (hitInfo.IsOnAny())
            {
                // Set before the changing event, so after a cancel both fields refer to the old
                // selection and no changed or right-click event follows.
                _previousSelectedLayout = _currentSelectedLayout;

                if (hitInfo.IsOnLayout())
                {
                    if (!_previousSelectedLayout.IsEqualTo(hitInfo.Layout))
                    {
                        SelectedHeaderItemChangingEventArgs changing_args = new SelectedHeaderItemChangingEventArgs(_previousSelectedLayout?.Index ?? -1, _previousSelectedLayout?.UnderlyingInfo, hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                        OnSelectedHeaderItemChanging(changing_args);

                        if (changing_args.Cancel)
                        {
                            return;
                        }
                    }

                    _currentSelectedLayout = hitInfo.Layout;
                }

                // A hit that is not on a layout leaves the selection as it was, so no changed
                // event is raised.
                if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
                {
                    SelectedHeaderItemChangedEventArgs changed_args = new SelectedHeaderItemChangedEventArgs(_previousSelectedLayout?.Index ?? -1, _previousSelectedLayout?.UnderlyingInfo, hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                    OnSelectedHeaderItemChanged(changed_args);

                    handleSelectedChanged(true);
                }

                // Raised for every right click on a hit, even when the selection did not change. A
                // missing position becomes Point.Empty, which maps to the control's screen origin.
                if (buttons == MouseButtons.Right)
                {
                    RightClickOnItemEventArgs args = new RightClickOnItemEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, _owner.PointToScreen(pos.GetValueOrDefault()));
                    handleRightClick(args);
                }
            }
        }

        private void OnSelectedHeaderItemChanging(SelectedHeaderItemChangingEventArgs args)
        {
            SelectedLayoutChanging?.Invoke(this, args);
        }

        private void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs args)
        {
            SelectedLayoutChanged?.Invoke(this, args);
        }

        private void handleRightClick(RightClickOnItemEventArgs args)
        {
            RightClickOnItem?.Invoke(this, args);
        }

        #endregion Selection

        #region Keyboard support

        public void KeyboardGoLeft(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length == 0))
            {
                return;
            }

            // Steps one index left. Any result below zero is clamped to 0, so on the first item
            // the same item is clicked again.
            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoRight(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length == 0))
            {
                return;
            }

            // Steps one index right, capped at the last index. For example, with 5 items and index
            // 4 selected, the index stays at 4.
            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
            // Calls the click path with the default left button and no position, so keyboard moves
            // never raise the right-click event.
            NotifyMouseClick(hit);
        }

        public void KeyboardGoFirst(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length == 0))
            {
                return;
            }

            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(0, infos);
            NotifyMouseClick(hit);
        }

        public void KeyboardGoLast(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length == 0))
            {
                return;
            }

            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);
            NotifyMouseClick(hit);
        }

        #endregion Keyboard support
    }
}
