/*
 * Turns hit-test results for a TopSelectionRootControl into hover and selection changes on tab
 * item wrappers, raises the selection and right-click events, and repaints the owner.
 * NotifyMouseMove and NotifyMouseLeave shift the hover field pair and toggle ItemState.Hover.
 * NotifyMouseClick shifts the selection pair, raises the cancellable SelectedTabChanging and then
 * SelectedTabChanged, sets ItemState.Selected, and scrolls the new item into view. The keyboard
 * methods pick a target index with SelectionHelper and pass the result through NotifyMouseClick,
 * so keyboard and mouse selection share one path. Each previous field is filled from its current
 * field before the new value is stored, so the handlers can clear the old flag and set the new
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    internal sealed class HitTestController
    {
        private bool? _previousPlusHover;
        private bool? _currentPlusHover;
        private BackendTabItemWrapper _previousHoverLayout;
        private BackendTabItemWrapper _currentHoverLayout;

        private BackendTabItemWrapper _previousSelectedLayout;
        private BackendTabItemWrapper _currentSelectedLayout;

        private readonly TopSelectionRootControl _owner;

        public HitTestController(TopSelectionRootControl owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Only forgets the tracked layouts; it does not clear Selected flags on the wrappers,
        /// raise events or repaint.
        /// </summary>
        public void RemoveSelection()
        {
            this._previousSelectedLayout = null;
            this._currentSelectedLayout = null;
        }

        private void handlePlusChanged()
        {
            this._owner.Refresh();
        }

        /// <summary>
        /// When the previous and current wrapper are the same item, Hover is cleared and then set
        /// again, so it stays on; the clear must come before the set for this to hold. The owner is
        /// repainted on every call, including every mouse move.
        /// </summary>
        private void handleHoverChanged()
        {
            if (this._previousHoverLayout != null)
            {
                this._previousHoverLayout.State = this._previousHoverLayout.State & ~ItemState.Hover;
            }

            if (this._currentHoverLayout != null)
            {
                this._currentHoverLayout.State = this._currentHoverLayout.State | ItemState.Hover;
            }

            this._owner.Refresh();
        }

        private void handleSelectedChanged(bool force)
        {
            bool somethingChanged = false;
            // The only caller in this file passes force true, so the short-circuit skips
            // WasChanged. somethingChanged stays false only when both layouts are null.
            if (force || this._previousSelectedLayout.WasChanged(this._currentSelectedLayout))
            {
                if (this._previousSelectedLayout != null)
                {
                    this._previousSelectedLayout.State = this._previousSelectedLayout.State & ~ItemState.Selected;
                    somethingChanged = true;
                }

                if (this._currentSelectedLayout != null)
                {
                    this._currentSelectedLayout.State = this._currentSelectedLayout.State | ItemState.Selected;
                    somethingChanged = true;
                }
            }

            if (somethingChanged)
            {
                this._owner.NotifyNeedUpdateUI();
                this._owner.Refresh();
                // Scrolls the new selection into view after the repaint.
                this.ensureLayoutVisible(this._currentSelectedLayout);
            }
        }

        private void ensureLayoutVisible(BackendTabItemWrapper layout)
        {
            if (layout != null)
            {
                var boundaries = calcDrawRectangle(layout);

                // The visible window is the parent's client size, placed at the current horizontal
                // scroll offset in the owner's coordinates.
                var visibleArea = new Rectangle(this._owner.GetXScrollPosition(), 0, this._owner.Parent.ClientRectangle.Width, this._owner.Parent.ClientRectangle.Height);

                if (!visibleArea.Contains(boundaries))
                {
                    int additionalOffset = this.calcAdditionalScrollOffset();

                    // An item cut off on the left is scrolled so that its left edge sits
                    // InnerControlPaddingLeft (8 px) in. Otherwise the view scrolls right by the
                    // overflow plus an extra offset. For example, with scroll 0, a 500 px wide
                    // parent and an item right edge of 560, the view scrolls by 60 +
                    // calcAdditionalScrollOffset().
                    if (boundaries.Left <= visibleArea.Left)
                    {
                        this._owner.SetXScrollPosition(boundaries.Left - DimensionInfos.InnerControlPaddingLeft, true);
                    }
                    else
                    {
                        var distanceToScroll = boundaries.Right - visibleArea.Right;

                        this._owner.SetXScrollPosition(this._owner.GetXScrollPosition() + distanceToScroll + additionalOffset, true);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the leftover part of a block step to one gap. For a 100 px block the step is 100 +
        /// 12 = 112; with a 500 px parent, 500 % 112 = 52, so the result is 52 + 12 = 64.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            var remainingWidth = this._owner.Parent.ClientRectangle.Width;

            var oneItemWidth = Math.Abs(DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX);

            var helper = Math.Abs(remainingWidth % oneItemWidth);

            return helper + DimensionInfos.OneLayoutBlockDistanceX;
        }

        private static Rectangle calcDrawRectangle(BackendTabItemWrapper layout)
        {
            return OneTabItemViewInfo.CalcDrawRectangle(layout);
        }

        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            // hover
            this._previousHoverLayout = this._currentHoverLayout;
            this._currentHoverLayout = hitInfo.Layout;

            this.handleHoverChanged();

            // over plus

            this._previousPlusHover = this._currentPlusHover;
            this._currentPlusHover = hitInfo.OverPlus;
            // Repaints only when the plus-hover state changes, or on the first move.
            if (this._previousPlusHover == null || this._currentPlusHover != this._previousPlusHover)
            {
                this.handlePlusChanged();
            }
        }

        public void NotifyMouseLeave()
        {
            // hover
            this._previousHoverLayout = this._currentHoverLayout;
            this._currentHoverLayout = null;

            // Skips the flag update and the repaint when IsEqualTo reports that the previous hover
            // equals null.
            if (!this._previousHoverLayout.IsEqualTo(this._currentHoverLayout))
            {
                this.handleHoverChanged();
            }
        }

        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

        public event EventHandler<SelectedTabItemChangingEventArgs> SelectedTabChanging;

        public event EventHandler<SelectedTabItemChangedEventArgs> SelectedTabChanged;

        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left, Point? pos = null)
        {
            // A click that hits nothing leaves the selection fields and events untouched.
            if (hitInfo.IsOnAny())
            {
                this._previousSelectedLayout = this._currentSelectedLayout;

                if (hitInfo.IsOnLayout())
                {
                    if (!this._previousSelectedLayout.IsEqualTo(hitInfo.Layout))
                    {
                        var tempArgs1 = new SelectedTabItemChangingEventArgs(this._previousSelectedLayout?.UnderlyingInfo, hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                        this.OnSelectedTabItemChanging(tempArgs1);
                        // A cancel returns before _currentSelectedLayout is reassigned and before
                        // any right-click handling. Because _previousSelectedLayout was already
                        // set to the unchanged current value, the state stays consistent.
                        if (tempArgs1.Cancel)
                        {
                            return;
                        }
                    }

                    this._currentSelectedLayout = hitInfo.Layout;
                }

                // If the hit was not on a layout, the current value was not replaced, so no change
                // events are raised.
                if (!this._previousSelectedLayout.IsEqualTo(this._currentSelectedLayout))
                {
                    var tempArgs2 = new SelectedTabItemChangedEventArgs(this._previousSelectedLayout?.UnderlyingInfo, hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                    this.OnSelectedTabItemChanged(tempArgs2);

                    // Passes force true so the Selected flags are moved without asking WasChanged.
                    this.handleSelectedChanged(true);
                    this._owner.Refresh();
                }

                // Right-click fires even when the selection did not change. A null pos becomes
                // Point.Empty before it is converted to screen coordinates. Keyboard calls use the
                // Left default, so they never reach this branch.
                if (buttons == MouseButtons.Right)
                {
                    var tempArgs3 = new RightClickOnItemEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, this._owner.PointToScreen(pos.GetValueOrDefault()));
                    this.handleRightClick(tempArgs3);
                }
            }
        }

        private void OnSelectedTabItemChanging(SelectedTabItemChangingEventArgs args)
        {
            this.SelectedTabChanging?.Invoke(this, args);
        }

        private void OnSelectedTabItemChanged(SelectedTabItemChangedEventArgs args)
        {
            this.SelectedTabChanged?.Invoke(this, args);
        }

        private void handleRightClick(RightClickOnItemEventArgs args)
        {
            this.RightClickOnItem?.Invoke(this, args);
        }

        public void KeyboardGoLeft(BackendTabItemWrapper[] infos)
        {
            if (infos != null && infos.Length > 0)
            {
                // The wrapper's Index is used as an array position, so the two must agree. With
                // nothing selected, GetSelectedLayoutIndex gives 0, and Math.Max(-1, 0) selects
                // index 0. Re-selecting the same item raises no change events.
                var hitResult = SelectionHelper.MakeHiInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
                this.NotifyMouseClick(hitResult);
            }
        }

        public void KeyboardGoRight(BackendTabItemWrapper[] infos)
        {
            if (infos != null && infos.Length > 0)
            {
                // Clamps to the last index, so pressing Right on the last item reselects it.
                var hitResult = SelectionHelper.MakeHiInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
                this.NotifyMouseClick(hitResult);
            }
        }

        public void KeyboardGoFirst(BackendTabItemWrapper[] infos)
        {
            if (infos != null && infos.Length > 0)
            {
                var hitResult = SelectionHelper.MakeHiInfoForIndex(0, infos);
                this.NotifyMouseClick(hitResult);
            }
        }

        public void KeyboardGoLast(BackendTabItemWrapper[] infos)
        {
            if (infos != null && infos.Length > 0)
            {
                var hitResult = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);
                this.NotifyMouseClick(hitResult);
            }
        }
    }
}
