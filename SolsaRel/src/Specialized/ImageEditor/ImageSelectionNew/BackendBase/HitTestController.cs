/*
 * Tracks which header item is hovered and which is selected, each as a previous/current pair, and
 * repaints only the areas that changed. Mouse moves and leaves update hover and the plus-button
 * hover flag, toggling ItemState flags on the wrappers, invalidating their draw rectangles and
 * calling Update so they repaint at once. Mouse clicks and the keyboard navigation methods both go
 * through NotifyMouseClick. There a cancellable changing event comes first, then a changed event,
 * then the selection is repainted and scrolled horizontally into view. Right clicks also raise
 * RightClickOnItem with a screen-coordinate position.
 */
using SolsaRel.Specialized.ImageEditor.ImageSelection;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Frontend;
using System;
using System.Drawing;
using System.Windows.Forms;

using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Null until the first mouse move, so that first move always repaints the plus area.
        /// </summary>
        private bool? _previousPlusHover;
        private bool? _currentPlusHover;

        private BackendHeaderItemWrapper _previousHoverLayout;
        private BackendHeaderItemWrapper _currentHoverLayout;

        /// <summary>
        /// Previous/current selection pair; previous is overwritten with current at the start of
        /// every click that hits something.
        /// </summary>
        private BackendHeaderItemWrapper _previousSelectedLayout;
        private BackendHeaderItemWrapper _currentSelectedLayout;

        private readonly TopSelectionRootControl _owner;

        public HitTestController(TopSelectionRootControl owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Drops both references without clearing ItemState.Selected on the items or repainting, so
        /// the next click compares against null and counts as a change.
        /// </summary>
        public void RemoveSelection()
        {
            this._previousSelectedLayout = null;
            this._currentSelectedLayout = null;
        }

        private void handlePlusChanged()
        {
            // Only the plus rectangle is invalidated; Update then paints it synchronously instead
            // of waiting for the message queue.
            this._owner.Invalidate(this._owner.GetPlusRect());
            this._owner.Update();
        }

        private void handleHoverChanged()
        {
            bool needfUpdate = false;

            if (this._previousHoverLayout.WasChanged(this._currentHoverLayout))
            {
                // remove from prev
                if (this._previousHoverLayout != null)
                {
                    Rectangle rectPrev = calcDrawRectangle(this._previousHoverLayout);
                    this._previousHoverLayout.State &= ~ItemState.Hover;
                    this._owner.Invalidate(rectPrev);
                    needfUpdate = true;
                }

                // add to cur
                if (this._currentHoverLayout != null)
                {
                    Rectangle rectNew = calcDrawRectangle(this._currentHoverLayout);
                    this._currentHoverLayout.State |= ItemState.Hover;
                    this._owner.Invalidate(rectNew);
                    needfUpdate = true;
                }
            }

            // Repaint and notify the owner only when at least one rectangle was invalidated.
            if (needfUpdate)
            {
                this._owner.Update();
                this._owner.NotifyHoverChanged(this._currentHoverLayout);
            }
        }

        /// <summary>
        /// force skips the WasChanged test; NotifyMouseClick passes true because it has already
        /// compared the items itself.
        /// </summary>
        private void handleSelectedChanged(bool force)
        {
            bool needfUpdate = false;

            if (force || this._previousSelectedLayout.WasChanged(this._currentSelectedLayout))
            {
                if (this._previousSelectedLayout != null)
                {
                    Rectangle rectPrev = calcDrawRectangle(this._previousSelectedLayout);
                    this._previousSelectedLayout.State &= ~ItemState.Selected;
                    this._owner.Invalidate(rectPrev);
                    needfUpdate = true;
                }

                if (this._currentSelectedLayout != null)
                {
                    Rectangle rectNew = calcDrawRectangle(this._currentSelectedLayout);
                    this._currentSelectedLayout.State |= ItemState.Selected;
                    this._owner.Invalidate(rectNew);
                    needfUpdate = true;
                }
            }

            if (needfUpdate)
            {
                // The owner is notified and painted first, then the selection is scrolled into
                // view.
                this._owner.NotifyNeedUpdateUI();
                this._owner.Update();
                ensureLayoutVisible(this._currentSelectedLayout);
            }
        }

        private void ensureLayoutVisible(BackendHeaderItemWrapper layout)
        {
            if (layout != null)
            {
                Rectangle drawRect = calcDrawRectangle(layout);
                // The visible area is expressed in content coordinates: it starts at the current
                // horizontal scroll position and has the parent's client size, so only horizontal
                // scrolling is corrected.
                Rectangle visibleRect = new Rectangle(this._owner.GetXScrollPosition(), 0, this._owner.Parent.ClientRectangle.Width, this._owner.Parent.ClientRectangle.Height);

                if (!visibleRect.Contains(drawRect))
                {
                    int offset = calcAdditionalScrollOffset();

                    // An item cut off on the left is scrolled to 8 pixels before its left edge.
                    if (drawRect.Left <= visibleRect.Left)
                    {
                        this._owner.SetXScrollPosition(drawRect.Left - 8, true);
                    }
                    else
                    {
                        // Otherwise scroll right by the overshoot plus an extra offset, e.g.
                        // scroll 0, viewport 500 wide, item right edge 560: distance 60, new
                        // position 60 + offset.
                        int distance = drawRect.Right - visibleRect.Right;
                        this._owner.SetXScrollPosition(this._owner.GetXScrollPosition() + distance + offset, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the viewport width modulo one block width (OneLayoutBlockWidth plus 1) plus 1;
        /// e.g. width 530 and block width 100 gives 30 + 1 = 31, width 500 gives 0 + 1 = 1.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            int scrollControlWidth = this._owner.Parent.ClientRectangle.Width;
            int oneArticleBlockWidth = (DimensionInfos.OneLayoutBlockWidth + 1);

            return (Math.Abs(scrollControlWidth % oneArticleBlockWidth) + 1);
        }

        private static Rectangle calcDrawRectangle(BackendHeaderItemWrapper layout)
        {
            return OneHeaderItemViewInfo.CalcDrawRectangle(layout);
        }

        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            // Shift current into previous before reading the new hit, so the handlers see both
            // values.
            this._previousHoverLayout = this._currentHoverLayout;
            this._currentHoverLayout = hitInfo.Layout;
            if (!this._previousHoverLayout.IsEqualTo(this._currentHoverLayout))
            {
                this.handleHoverChanged();
            }

            this._previousPlusHover = this._currentPlusHover;
            this._currentPlusHover = hitInfo.OverPlus;
            // Repaint the plus area on the first move (no previous value yet) or whenever the
            // over-plus flag flips.
            if (!this._previousPlusHover.HasValue || this._currentPlusHover != this._previousPlusHover)
            {
                this.handlePlusChanged();
            }
        }

        public void NotifyMouseLeave()
        {
            // Only hover is cleared on leave; the plus-hover pair keeps its last value.
            this._previousHoverLayout = this._currentHoverLayout;
            this._currentHoverLayout = null;
            if (!this._previousHoverLayout.IsEqualTo(this._currentHoverLayout))
            {
                this.handleHoverChanged();
            }
        }

        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedLayoutChanging;

        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedLayoutChanged;

        /// <summary>
        /// Keyboard callers use the default Left button and a null pos; hits that are on nothing
        /// are ignored entirely.
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo, MouseButtons buttons = MouseButtons.Left, Point? pos = null)
        {
            if (hitInfo.IsOnAny())
            {
                {
                    this._previousSelectedLayout = this._currentSelectedLayout;
                    if (hitInfo.IsOnLayout())
                    {
                        // The changing event is raised only when the clicked item differs from the
                        // current selection; a cancel returns before the selection or the
                        // right-click event is touched.
                        if (!this._previousSelectedLayout.IsEqualTo(hitInfo.Layout))
                        {
                            SelectedHeaderItemChangingEventArgs aargs = new SelectedHeaderItemChangingEventArgs(this._previousSelectedLayout == null ? null : this._previousSelectedLayout.UnderlyingInfo,
                                hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                            this.OnSelectedHeaderItemChanging(aargs);
                            if (aargs.Cancel)
                            {
                                return;
                            }
                        }

                        this._currentSelectedLayout = hitInfo.Layout;
                    }

                    // When the hit is not on a layout, current keeps the value just copied into
                    // previous, so both sides of this comparison refer to the same item.
                    if (!this._previousSelectedLayout.IsEqualTo(this._currentSelectedLayout))
                    {
                        // The new item's index and info come from the hit, not from
                        // _currentSelectedLayout.
                        SelectedHeaderItemChangedEventArgs args = new SelectedHeaderItemChangedEventArgs(this._previousSelectedLayout == null ? null : this._previousSelectedLayout.UnderlyingInfo,
                                hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo, buttons, pos);
                        this.OnSelectedHeaderItemChanged(args);
                        this.handleSelectedChanged(true);
                    }
                }

                if (buttons == MouseButtons.Right)
                {
                    // A null pos becomes Point.Empty, which is then converted to screen
                    // coordinates relative to the owner.
                    RightClickOnItemEventArgs args = new RightClickOnItemEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo,
                        buttons, this._owner.PointToScreen(pos.GetValueOrDefault()));

                    this.handleRightClick(args);
                }
            }
        }

        private void OnSelectedHeaderItemChanging(SelectedHeaderItemChangingEventArgs args)
        {
            // The handler is copied to a local before the null check so an unsubscribe in between
            // cannot make the call fail.
            EventHandler<SelectedHeaderItemChangingEventArgs> eeh = this.SelectedLayoutChanging;
            if (eeh != null)
            {
                eeh(this, args);
            }
        }

        private void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs args)
        {
            EventHandler<SelectedHeaderItemChangedEventArgs> eeh = this.SelectedLayoutChanged;
            if (eeh != null)
            {
                eeh(this, args);
            }
        }

        private void handleRightClick(RightClickOnItemEventArgs args)
        {
            EventHandler<RightClickOnItemEventArgs> eeh = this.RightClickOnItem;
            if (eeh != null)
            {
                eeh(this, args);
            }
        }

        public void KeyboardGoLeft(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length ==0)
            {
                return;
            }

            // Selects the item before the current one, clamped at 0; with nothing selected the
            // helper reports 0, so this selects the first item.
            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
            this.NotifyMouseClick(hit);
        }

        public void KeyboardGoRight(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

            // Selects the next item, clamped at the last; with nothing selected the helper reports
            // 0, so e.g. five items lead to index 1, not 0.
            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
            this.NotifyMouseClick(hit);
        }

        public void KeyboardGoFirst(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(0, infos);
            this.NotifyMouseClick(hit);
        }

        public void KeyboardGoLast(BackendHeaderItemWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return;
            }

            HitTestResult hit = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);
            this.NotifyMouseClick(hit);
        }
    }
}
