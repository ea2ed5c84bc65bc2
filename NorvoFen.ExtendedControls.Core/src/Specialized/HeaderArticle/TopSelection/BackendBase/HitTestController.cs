/*
 * Tracks which header item of the owning control is hovered and which is selected, turning
 * hit-test results from mouse and keyboard into item state flags, targeted repaints and events.
 * Each tracked value is kept as a previous/current pair, so the handlers can clear a flag on the
 * old item and set it on the new one. Clicks raise a cancellable changing event before the
 * selection is committed, then a changed event, a repaint and a scroll into view. Keyboard
 * navigation builds a hit result for a target index and sends it down the same click path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Null until the first mouse move, so the first move always repaints the plus area.
        /// </summary>
        private bool? _previousPlusHover;
        private bool? _currentPlusHover;
        /// <summary>
        /// Null in either hover field means no item is under the pointer.
        /// </summary>
        private BackendHeaderItemWrapper _previousHoverLayout;
        private BackendHeaderItemWrapper _currentHoverLayout;
        private readonly TopSelectionRootControl _owner;

        public HitTestController(TopSelectionRootControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Drops both selection references only; no item state flag is cleared and nothing is
        /// repainted or raised here.
        /// </summary>
        public void RemoveSelection()
        {
            _previousSelectedLayout = null;
            _currentSelectedLayout = null;
        }

        /// <summary>
        /// Invalidates just the plus rectangle and paints it at once with Update.
        /// </summary>
        private void handlePlusChanged()
        {
            _owner.Invalidate(_owner.GetPlusRect());
            _owner.Update();
        }

        private void handleHoverChanged()
        {
            var need_repaint = false;

            // Each rectangle is taken before the flag is changed; both old and new areas are
            // invalidated, and a single Update at the end paints them together.
            if (_previousHoverLayout.WasChanged(_currentHoverLayout))
            {
                if (_previousHoverLayout != null)
                {
                    var rect = calcDrawRectangle(_previousHoverLayout);
                    _previousHoverLayout.State &= ~ItemState.Hover;
                    _owner.Invalidate(rect);
                    need_repaint = true;
                }
                if (_currentHoverLayout != null)
                {
                    var rect = calcDrawRectangle(_currentHoverLayout);
                    _currentHoverLayout.State |= ItemState.Hover;
                    _owner.Invalidate(rect);
                    need_repaint = true;
                }
            }
            if (need_repaint)
            {
                _owner.Update();
            }
        }

        /// <summary>
        /// When force is true the WasChanged check is skipped, because NotifyMouseClick has already
        /// compared the old and new items before calling.
        /// </summary>
        private void handleSelectedChanged(bool force)
        {
            var need_repaint = false;

            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout != null)
                {
                    var rect = calcDrawRectangle(_previousSelectedLayout);
                    _previousSelectedLayout.State &= ~ItemState.Selected;
                    _owner.Invalidate(rect);
                    need_repaint = true;
                }
                if (_currentSelectedLayout != null)
                {
                    var rect = calcDrawRectangle(_currentSelectedLayout);
                    _currentSelectedLayout.State |= ItemState.Selected;
                    _owner.Invalidate(rect);
                    need_repaint = true;
                }
            }
            if (need_repaint)
            {
                // The UI is refreshed before scrolling, so the item is painted selected and then
                // brought into view.
                _owner.NotifyNeedUpdateUI();
                _owner.Update();
                ensureLayoutVisible(_currentSelectedLayout);
            }
        }

        /// <summary>
        /// The visible area is in content coordinates: it starts at the current horizontal scroll
        /// position and is as wide and tall as the parent's client area.
        /// </summary>
        private void ensureLayoutVisible(BackendHeaderItemWrapper layout)
        {
            if (layout != null)
            {
                var layout_timeline_rectangle = calcDrawRectangle(layout);
                var visible_rectangle = new Rectangle(_owner.GetXScrollPosition(), 0,
                    _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);
                if (!visible_rectangle.Contains(layout_timeline_rectangle))
                {
                    var additional_offset = calcAdditionalScrollOffset();
                    // An item at or beyond the left edge is scrolled to 8 pixels inside the left
                    // edge. Otherwise the view moves right by the overflow plus an extra offset:
                    // scroll 100, view width 500, item right 650 gives a delta of 50 and a new
                    // position of 150 plus the offset.
                    if (layout_timeline_rectangle.Left <= visible_rectangle.Left)
                    {
                        _owner.SetXScrollPosition(layout_timeline_rectangle.Left - 8, true);
                        return;
                    }

                    {
                        var right_delta = layout_timeline_rectangle.Right - visible_rectangle.Right;
                        var current_x = _owner.GetXScrollPosition();
                        var new_x = current_x + right_delta + additional_offset;
                        _owner.SetXScrollPosition(new_x, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the view width modulo one block width plus one, then adds 1. With width 530 and
        /// block width 99, the segment is 100 and the result is 31. With width 500 the result is 1.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            var view_with = _owner.Parent.ClientRectangle.Width;
            var segment_width = BackendDimensions.DimensionInfos.OneLayoutBlockWidth + 1;
            var residual = Math.Abs(view_with % segment_width);
            return residual + 1;
        }

        private static Rectangle calcDrawRectangle(BackendHeaderItemWrapper layout)
        {
            return OneHeaderItemViewInfo.CalcDrawRectangle(layout);
        }

        /// <summary>
        /// Hover is compared with IsEqualTo before any repaint. The plus area repaints on the first
        /// move or whenever the over-plus flag flips.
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
            if (!_previousPlusHover.HasValue || !(_currentPlusHover == _previousPlusHover))
            {
                handlePlusChanged();
            }
        }

        /// <summary>
        /// Only hover on items is cleared; the plus hover values stay as they were.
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

        private BackendHeaderItemWrapper _previousSelectedLayout;
        private BackendHeaderItemWrapper _currentSelectedLayout;
        
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedLayoutChanging;
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedLayoutChanged;

        /// <summary>
        /// Hits on nothing are ignored. The previous selection is saved first, so later comparisons
        /// see the selection as it was before this click.
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left,
            Point? pos = null)
        {
            if (hitInfo.IsOnAny())
            {
                _previousSelectedLayout = _currentSelectedLayout;
                if (hitInfo.IsOnLayout())
                {
                    // Changing is raised only for a different item; handlers can set Cancel to
                    // stop the click before the selection changes.
                    if (!_previousSelectedLayout.IsEqualTo(hitInfo.Layout))
                    {
                        var changing_args = new SelectedHeaderItemChangingEventArgs(_previousSelectedLayout?.Index ?? -1,
                            _previousSelectedLayout?.UnderlyingInfo,
                            hitInfo.Layout.Index,
                            hitInfo.Layout.UnderlyingInfo,
                            buttons,
                            pos
                        );
                        OnSelectedHeaderItemChanging(changing_args);
                        if (changing_args.Cancel)
                        {
                            // A cancelled change also skips the right-click event.
                            return;
                        }
                    }
                    _currentSelectedLayout = hitInfo.Layout;
                }

                // True only after a new item was stored above, so hitInfo.Layout is the newly
                // selected item.
                if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
                {
                    var changed_args = new SelectedHeaderItemChangedEventArgs(_previousSelectedLayout?.Index ?? -1,
                        _previousSelectedLayout?.UnderlyingInfo,
                        hitInfo.Layout.Index,
                        hitInfo.Layout.UnderlyingInfo,
                        buttons,
                        pos
                    );
                    OnSelectedHeaderItemChanged(changed_args);
                    handleSelectedChanged(true);
                }

                // The right-click event fires whether or not the selection changed. A null
                // position becomes the control's client origin converted to screen coordinates.
                if (buttons == MouseButtons.Right)
                {
                    var click = new RightClickOnItemEventArgs(hitInfo.Layout.Index,
                        hitInfo.Layout.UnderlyingInfo, buttons,
                        _owner.PointToScreen(pos ?? Point.Empty));
                    handleRightClick(click);
                }
            }
        }

        /// <summary>
        /// Raised before the selection changes; handlers may veto through Cancel.
        /// </summary>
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
        /// The index is clamped at 0, so going left from the first item targets the same item and
        /// the click raises no selection events. The click is sent with the default left button and
        /// no position.
        /// </summary>
        public void KeyboardGoLeft(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
            {
                return;
            }

            var new_index = Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0);
            var hi = SelectionHelper.MakeHiInfoForIndex(new_index, infos);
            NotifyMouseClick(hi);
        }

        public void KeyboardGoRight(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
            {
                return;
            }

            // The index is clamped to the last item, so going right at the end reselects the same
            // item and nothing changes.
            var new_index = Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1);
            var hi = SelectionHelper.MakeHiInfoForIndex(new_index, infos);
            NotifyMouseClick(hi);
        }

        /// <summary>
        /// Jumps straight to index 0 through the normal click path, so the changing event can still
        /// cancel it.
        /// </summary>
        public void KeyboardGoFirst(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
            {
                return;
            }

            var hi = SelectionHelper.MakeHiInfoForIndex(0, infos);
            NotifyMouseClick(hi);
        }

        /// <summary>
        /// Targets the last index of the array and goes through the same cancellable click path.
        /// </summary>
        public void KeyboardGoLast(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length <= 0)
            {
                return;
            }

            var hi = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);
            NotifyMouseClick(hi);
        }
    }
}
