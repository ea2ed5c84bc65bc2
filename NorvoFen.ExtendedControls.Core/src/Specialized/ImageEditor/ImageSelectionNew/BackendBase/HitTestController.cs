/*
 * Tracks which header item is hovered and which is selected for the owning
 * TopSelectionRootControl, keeping a previous/current pair for each and for the plus button. Mouse
 * moves, mouse leave, clicks and keyboard navigation all feed these pairs. When a pair differs,
 * the old item loses its Hover or Selected flag, the new one gains it, both rectangles are
 * invalidated and the owner repaints at once. Selection changes raise a cancellable Changing event
 * before the change and a Changed event after it, then scroll the new item into view. The keyboard
 * methods reuse the click path, so they raise the same events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Frontend;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Repaints only the plus button's area, and does it synchronously, so its hover look
        /// follows the mouse without waiting for the next paint cycle.
        /// </summary>
        private void handlePlusChanged()
        {
            _owner.Invalidate(_owner.GetPlusRect());
            _owner.Update();
        }

        private void handleHoverChanged()
        {
            bool needsUpdate = false;

            // Both items are handled inside this guard: the old one has Hover cleared, the new one
            // has it set, and both rectangles are invalidated. Either may be null when the mouse
            // comes from or goes to empty space.
            if (_previousHoverLayout.WasChanged(_currentHoverLayout))
            {
                if (_previousHoverLayout != null)
                {
                    Rectangle rectangle = calcDrawRectangle(_previousHoverLayout);

                    _previousHoverLayout.State &= ~ItemState.Hover;

                    _owner.Invalidate(rectangle);
                    needsUpdate = true;
                }

                if (_currentHoverLayout != null)
                {
                    Rectangle rectangle = calcDrawRectangle(_currentHoverLayout);

                    _currentHoverLayout.State |= ItemState.Hover;

                    _owner.Invalidate(rectangle);
                    needsUpdate = true;
                }
            }

            // The tooltip controller is told only after Update has repainted, and a null current
            // layout is passed on as well.
            if (needsUpdate)
            {
                _owner.Update();
                _owner.NotifyHoverChanged(_currentHoverLayout);
            }
        }

        /// <summary>
        /// Forgets both tracked selections without clearing any item's Selected flag, so the next
        /// selection change has no previous item to clear. TopSelectionRootControl.SelectItemAt
        /// strips the flag from the other items itself.
        /// </summary>
        public void RemoveSelection()
        {
            _previousSelectedLayout = null;
            _currentSelectedLayout = null;
        }

        /// <summary>
        /// force skips the WasChanged test. NotifyMouseClick passes true because it has already
        /// compared the two layouts with IsEqualTo.
        /// </summary>
        private void handleSelectedChanged(bool force)
        {
            bool needsUpdate = false;

            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout != null)
                {
                    Rectangle rectangle = calcDrawRectangle(_previousSelectedLayout);

                    _previousSelectedLayout.State &= ~ItemState.Selected;

                    _owner.Invalidate(rectangle);
                    needsUpdate = true;
                }

                if (_currentSelectedLayout != null)
                {
                    Rectangle rectangle = calcDrawRectangle(_currentSelectedLayout);

                    _currentSelectedLayout.State |= ItemState.Selected;

                    _owner.Invalidate(rectangle);
                    needsUpdate = true;
                }
            }

            // Order matters here. NeedUpdateUI listeners are told first, then the control repaints
            // synchronously, and only then is the new item scrolled into view, which may start an
            // animated scroll.
            if (needsUpdate)
            {
                _owner.NotifyNeedUpdateUI();

                _owner.Update();

                ensureLayoutVisible(_currentSelectedLayout);
            }
        }

        /// <summary>
        /// The visible window is the parent's client size placed at the current horizontal scroll
        /// offset. An item cut off on the left, or starting exactly at the left edge, is scrolled
        /// to 19 pixels before its left. An item cut off on the right is scrolled by its overflow
        /// plus calcAdditionalScrollOffset. Null or fully visible items cause no scroll.
        /// </summary>
        private void ensureLayoutVisible(BackendHeaderItemWrapper layout)
        {
            if (layout != null)
            {
                var rectangle = calcDrawRectangle(layout);
                var visibleRect = new System.Drawing.Rectangle(_owner.GetXScrollPosition(), 0, _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

                if (!visibleRect.Contains(rectangle))
                {
                    int additionalOffset = calcAdditionalScrollOffset();

                    if (rectangle.Left <= visibleRect.Left)
                    {
                        _owner.SetXScrollPosition((rectangle.Left - 19), true);
                    }
                    else
                    {
                        int dif = rectangle.Right - visibleRect.Right;
                        _owner.SetXScrollPosition((_owner.GetXScrollPosition() + dif + additionalOffset), true);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the leftover width that does not fit a whole item block, plus 6. For example, if
        /// the parent were 500 wide and a block plus its 6-pixel gap were 106, then 500 % 106 = 76
        /// and the result is 82.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            int visibleRectWidth = _owner.Parent.ClientRectangle.Width;

            int singleLayoutBlockWidth = DimensionInfos.OneLayoutBlockWidth + 6;

            return (Math.Abs(visibleRectWidth % singleLayoutBlockWidth) + 6);
        }

        private static Rectangle calcDrawRectangle(BackendHeaderItemWrapper layout)
        {
            return OneHeaderItemViewInfo.CalcDrawRectangle(layout);
        }

        /// <summary>
        /// Shifts the current hover item and plus state into the previous slots and repaints only
        /// what changed. Because the previous plus state starts as null, the first move always
        /// repaints the plus area.
        /// </summary>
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

            if ((!_previousPlusHover.HasValue) || (!_previousPlusHover.Equals(_currentPlusHover)))
            {
                handlePlusChanged();
            }
        }

        /// <summary>
        /// Treats leaving as hovering nothing, so the last hovered item loses its Hover flag. The
        /// plus state is left as it is.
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

        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedLayoutChanging;
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedLayoutChanged;

        /// <summary>
        /// Acts only when the hit result reports something hit, and captures the previous selection
        /// first. For a different item the Changing event is raised; a Cancel ends the call before
        /// the selection moves and before any right-click event. After a real change the Changed
        /// event fires, followed by the flags, repaint and scrolling. A right click raises
        /// RightClickOnItem after the selection logic, with pos converted to screen coordinates
        /// (Point.Empty when pos is null).
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left, Point? pos=null)
        {
            if (hitInfo.IsOnAny())
            {
                _previousSelectedLayout = _currentSelectedLayout;

                if (hitInfo.IsOnLayout())
                {
                    if (!_previousSelectedLayout.IsEqualTo(hitInfo.Layout))
                    {
                        var args = new SelectedHeaderItemChangingEventArgs(_previousSelectedLayout?.UnderlyingInfo, hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);

                        OnSelectedHeaderItemChanging(args);

                        if (args.Cancel)
                        {
                            return;
                        }
                    }

                    _currentSelectedLayout = hitInfo.Layout;
                }

                if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
                {
                    var args = new SelectedHeaderItemChangedEventArgs(_previousSelectedLayout?.UnderlyingInfo, hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);

                    OnSelectedHeaderItemChanged(args);

                    handleSelectedChanged(true);
                }

                if (buttons == MouseButtons.Right)
                {
                    var args = new RightClickOnItemEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, _owner.PointToScreen(pos??Point.Empty));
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

        /// <summary>
        /// Each keyboard method picks a target index and feeds it through NotifyMouseClick as a
        /// left click, so navigation raises the same cancellable events as the mouse. The index is
        /// clamped, so moving left from index 0 stays at 0.
        /// </summary>
        public void KeyboardGoLeft(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length <= 0))
            {
                return;
            }

            HitTestResult hitInfo = SelectionHelper.MakeHiInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);

            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoRight(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length <= 0))
            {
                return;
            }

            // With 5 items and index 4 selected, Min(5, 4) keeps the selection on the last item.
            HitTestResult hitInfo = SelectionHelper.MakeHiInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);

            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoFirst(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length <= 0))
            {
                return;
            }

            HitTestResult hitInfo = SelectionHelper.MakeHiInfoForIndex(0, infos);

            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoLast(BackendHeaderItemWrapper[] infos)
        {
            if ((infos == null) || (infos.Length <= 0))
            {
                return;
            }

            HitTestResult hitInfo = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);

            NotifyMouseClick(hitInfo);
        }

        private readonly TopSelectionRootControl _owner;

        /// <summary>
        /// Each pair is updated previous-then-current before it is compared. The plus state is
        /// nullable so the first comparison can tell that no state has been recorded yet.
        /// </summary>
        private bool? _previousPlusHover, _currentPlusHover;
        private BackendHeaderItemWrapper _previousHoverLayout, _currentHoverLayout;
        private BackendHeaderItemWrapper _previousSelectedLayout, _currentSelectedLayout;

        public HitTestController(TopSelectionRootControl owner)
        {
            _owner = owner;
        }
    }
}
