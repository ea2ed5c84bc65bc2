/*
 * Tracks which tab item is hovered and which is selected on the owning TopSelectionRootControl,
 * and turns mouse moves, clicks, leaves and keyboard steps into ItemState flag changes, repaints
 * and events. Each kind of state is kept as a previous/current pair: a notification moves current
 * into previous and stores the new value, then the handle methods clear the flag on the previous
 * wrapper and set it on the current one. Keyboard steps build a hit result through SelectionHelper
 * and go through NotifyMouseClick, so they raise the same events and scroll the new selection into
 * view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendViewInfos;
using SolsaRel.Specialized.TabArticle.TopSelection.Frontend;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Null until the first mouse move, so the first move counts as a change even when the
        /// pointer is not over the plus (null != false) and causes a repaint.
        /// </summary>
        private bool? _previousPlusHover;
        private bool? _currentPlusHover;

        private BackendTabItemWrapper _previousHoverLayout;
        private BackendTabItemWrapper _currentHoverLayout;

        /// <summary>
        /// NotifyMouseClick moves current into previous before deciding whether the selection
        /// changed.
        /// </summary>
        private BackendTabItemWrapper _previousSelectedLayout;
        private BackendTabItemWrapper _currentSelectedLayout;

        private readonly TopSelectionRootControl _owner;

        public HitTestController(TopSelectionRootControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Forgets both wrappers without clearing their Selected flags or repainting, so the next
        /// click is compared against null.
        /// </summary>
        public void RemoveSelection()
        {
            _previousSelectedLayout = null;
            _currentSelectedLayout = null;
        }

        private void handlePlusChanged()
        {
            _owner.Refresh();
        }

        /// <summary>
        /// Hover is cleared on the previous wrapper before it is set on the current one, so when
        /// both are the same wrapper it keeps the flag; the reverse order would drop it.
        /// </summary>
        private void handleHoverChanged()
        {
            if (_previousHoverLayout != null)
            {
                _previousHoverLayout.State &= ~ItemState.Hover;
            }
            if (_currentHoverLayout != null)
            {
                _currentHoverLayout.State |= ItemState.Hover;
            }

            _owner.Refresh();
        }

        /// <summary>
        /// With force the WasChanged test is skipped; changed is true only when at least one
        /// wrapper is non-null, and only then is the UI notified, repainted and scrolled.
        /// </summary>
        private void handleSelectedChanged(bool force)
        {
            bool changed = false;
            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout != null)
                {
                    _previousSelectedLayout.State &= ~ItemState.Selected;
                    changed = true;
                }
                if (_currentSelectedLayout != null)
                {
                    _currentSelectedLayout.State |= ItemState.Selected;
                    changed = true;
                }
            }

            if (changed)
            {
                _owner.NotifyNeedUpdateUI();
                _owner.Refresh();

                ensureLayoutVisible(_currentSelectedLayout);
            }
        }

        /// <summary>
        /// The visible window starts at the owner's X scroll position and is as wide as the
        /// parent's client area. An item cut off on the left is aligned to its left edge minus the
        /// 8-pixel inner padding; one cut off on the right is scrolled by its overhang plus
        /// calcAdditionalScrollOffset.
        /// </summary>
        private void ensureLayoutVisible(BackendTabItemWrapper layout)
        {
            if (layout != null)
            {
                Rectangle layoutDrawArea = calcDrawRectangle(layout);
                Rectangle nowVisible = new Rectangle(_owner.GetXScrollPosition(), 0,
                    _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

                if (!nowVisible.Contains(layoutDrawArea))
                {
                    int additionalScroll = calcAdditionalScrollOffset();

                    if (layoutDrawArea.Left <= nowVisible.Left)
                    {
                        _owner.SetXScrollPosition(layoutDrawArea.Left - DimensionInfos.InnerControlPaddingLeft, true);
                    }
                    else
                    {
                        int missingLeft = layoutDrawArea.Right - nowVisible.Right;
                        _owner.SetXScrollPosition(_owner.GetXScrollPosition() + missingLeft + additionalScroll, true);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the part of the parent width that does not fill a whole item slot, plus one gap.
        /// For example, a 500-pixel parent with a 100-pixel block gives 112-pixel slots, 500 % 112
        /// = 52, result 64.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            int width = _owner.Parent.ClientRectangle.Width;
            int fullItemSize = DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX;
            int mod = Math.Abs(width % fullItemSize);

            return mod + DimensionInfos.OneLayoutBlockDistanceX;
        }

        private static Rectangle calcDrawRectangle(BackendTabItemWrapper layout)
        {
            return OneTabItemViewInfo.CalcDrawRectangle(layout);
        }

        /// <summary>
        /// Hover is reapplied on every move, while the plus only repaints when OverPlus differs
        /// from the last value.
        /// </summary>
        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = hitInfo.Layout;
            handleHoverChanged();

            _previousPlusHover = _currentPlusHover;
            _currentPlusHover = hitInfo.OverPlus;
            if (_previousPlusHover != _currentPlusHover)
            {
                handlePlusChanged();
            }
        }

        /// <summary>
        /// Repaints only if a wrapper was hovered before; otherwise both values are null.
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
        public event EventHandler<SelectedTabItemChangingEventArgs> SelectedTabChanging;
        public event EventHandler<SelectedTabItemChangedEventArgs> SelectedTabChanged;

        /// <summary>
        /// A cancelled Changing event returns before the selection, the Changed event and the
        /// right-click event. Changed fires only on a real change, whereas a right-click is
        /// reported on every non-cancelled click, with pos turned into screen coordinates (client
        /// point 0,0 when pos is null).
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left, Point? pos = null)
        {
            if (hitInfo.IsOnAny())
            {
                _previousSelectedLayout = _currentSelectedLayout;

                if (hitInfo.IsOnLayout())
                {
                    // Clicking the already selected item raises no Changing event.
                    if (!_previousSelectedLayout.IsEqualTo(hitInfo.Layout))
                    {
                        var changingArgs = new SelectedTabItemChangingEventArgs(_previousSelectedLayout?.UnderlyingInfo,
                            hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                        OnSelectedTabItemChanging(changingArgs);
                        if (changingArgs.Cancel)
                        {
                            return;
                        }
                    }

                    _currentSelectedLayout = hitInfo.Layout;
                }

                if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
                {
                    var changedArgs = new SelectedTabItemChangedEventArgs(_previousSelectedLayout?.UnderlyingInfo,
                        hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                    OnSelectedTabItemChanged(changedArgs);

                    handleSelectedChanged(true);
                    _owner.Refresh();
                }

                if (buttons == MouseButtons.Right)
                {
                    var rightClickArgs = new RightClickOnItemEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo,
                        buttons, _owner.PointToScreen(pos.GetValueOrDefault()));
                    handleRightClick(rightClickArgs);
                }
            }
        }

        private void OnSelectedTabItemChanging(SelectedTabItemChangingEventArgs args)
        {
            SelectedTabChanging?.Invoke(this, args);
        }

        private void OnSelectedTabItemChanged(SelectedTabItemChangedEventArgs args)
        {
            SelectedTabChanged?.Invoke(this, args);
        }

        private void handleRightClick(RightClickOnItemEventArgs args)
        {
            RightClickOnItem?.Invoke(this, args);
        }

        /// <summary>
        /// Steps one back from the selected item, clamped at 0; with nothing selected the start
        /// index is 0, so the first item gets selected.
        /// </summary>
        public void KeyboardGoLeft(BackendTabItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }
            var hitInfo = SelectionHelper.MakeHiInfoForIndex(
                Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
            NotifyMouseClick(hitInfo);
        }

        /// <summary>
        /// Same as KeyboardGoLeft, but forward and clamped at the last element.
        /// </summary>
        public void KeyboardGoRight(BackendTabItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }
            var hitInfo = SelectionHelper.MakeHiInfoForIndex(
                Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoFirst(BackendTabItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }
            var hitInfo = SelectionHelper.MakeHiInfoForIndex(0, infos);
            NotifyMouseClick(hitInfo);
        }

        public void KeyboardGoLast(BackendTabItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }
            var hitInfo = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);
            NotifyMouseClick(hitInfo);
        }
    }
}
