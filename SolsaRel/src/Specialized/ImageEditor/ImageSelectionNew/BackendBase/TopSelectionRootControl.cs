/*
 * Shows a horizontal strip of image items that the user can select, right-click, reorder by
 * dragging and add to with a trailing plus button. The control owns the item wrappers in `_infos`
 * and passes that array to two helpers. `HitTestController` tracks selection and hover and raises
 * the selection and right-click events, which the control re-raises as its own.
 * `DragAndDropController` reorders items and draws the drop indicator. Every mouse and drag
 * handler first maps the cursor to an item or the plus button through
 * `OneCombinedItemViewInfo.HitTest`, then hands that result to the controllers. Adding or removing
 * items resizes the control and then asks the parent `CombinedTopSelectionSelectionControl` to
 * reposition and redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendPainters;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Frontend;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    /// <summary>
    ///     Links backend!
    /// </summary>
    public class TopSelectionRootControl : Control
    {
        /// <summary>
        /// Owns selection and hover state and raises the selection and right-click events that the
        /// constructor forwards; keyboard navigation and `SelectItemAt` also go through it.
        /// </summary>
        private readonly HitTestController _hitTestController;
        /// <summary>
        /// Handles drag starts, the drop indicator and drops; on drop it gets `_infos` by
        /// reference, so it can replace the array with a reordered one.
        /// </summary>
        private readonly DragAndDropController _dragAndDropController;
        private readonly LocalToolTipController _localToolTipController;
        /// <summary>
        /// Item wrappers in display order; each wrapper's `Index` must equal its array position,
        /// because painting and the drag indicator position items by `Index`. The array is never
        /// resized in place: add and remove build a new array. It stays null until `AddItems` runs.
        /// </summary>
        private BackendHeaderItemWrapper[] _infos;
        /// <summary>
        /// Hover state of the plus button, set on every mouse move from the hit-test result and
        /// passed to `PlusPainter`.
        /// </summary>
        private ItemState _plusState;

        /// <summary>
        /// Win32 `WM_SETFOCUS` message number, handled in `WndProc`.
        /// </summary>
        private const int WMSetfocus = 0x0007;

        /// <summary>
        ///     Gets/Sets whether to show the the plus sign.
        /// </summary>
        public bool ShowPlus { get; set; }

        /// <summary>
        ///     Gets/Sets whether to allow drag and drop;.
        /// </summary>
        public bool AllowDragAndDrop { get; set; }

        /// <summary>
        ///     Creates a new instance of <see cref="TopSelectionRootControl" />.
        /// </summary>
        public TopSelectionRootControl()
        {
            // In the designer the constructor returns before the controllers are created, so the
            // paint overrides check design mode before they touch `_infos` or the controllers.
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
            // With user painting and double buffering, every pixel comes from `OnPaintBackground`
            // and `OnPaint`.
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // With `StandardDoubleClick` off and `StandardClick` on, fast repeated clicks each
            // raise `MouseClick` rather than `DoubleClick`, so quick clicks still select items.
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.StandardClick, true);
            Enabled = true;
            Visible = true;
            // `Selectable` and `TabStop` let the strip take focus, which it needs to receive the
            // arrow, Home and End keys handled in `OnKeyDown`.
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            UpdateStyles();
            _dragAndDropController = new DragAndDropController(this);
            _hitTestController = new HitTestController(this);
            // The controller's events are re-raised with this control as sender. Each handler
            // copies the event into a local first, so an unsubscribe between the null check and
            // the call cannot cause a null call.
            _hitTestController.SelectedLayoutChanging +=
                (sender, args) =>
                {
                    var theEvent = SelectedHeaderItemChanging;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                };

            _hitTestController.RightClickOnItem +=
                (sender, args) =>
                {
                    var theEvent = RightClickOnItem;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                };
            _hitTestController.SelectedLayoutChanged +=
                (sender, args) =>
                {
                    var theEvent = SelectedHeaderItemChanged;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                };
            _localToolTipController = new LocalToolTipController(this);
        }

        /// <summary>
        ///     An event when clicking on the plus sign occurs.
        /// </summary>
        public event EventHandler PlusClick;

        /// <summary>
        ///     An event when any item hapens to be right-clicked.
        /// </summary>
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

        /// <summary>
        ///     An event when the selected item is about to change.
        /// </summary>
        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;

        /// <summary>
        ///     An event when the selected item has changed.
        /// </summary>
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;

        /// <summary>
        ///     Received wm_setfocus and a click happens when there's focus on another control OUTSIDE, otherwise the control
        ///     does not receive focus until you focus on another control and focus back on the selection control!
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The control takes focus through `Select()` and marks the message handled. The base
            // handler is skipped for this message only; all other messages go to `base.WndProc`.
            if (m.Msg == WMSetfocus)
            {
                Select();
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        ///     Event if anything has changed and the frontend wants to update the header height.
        /// </summary>
        public event EventHandler NeedUpdateUI;

        /// <summary>
        /// Raises `NeedUpdateUI` for the frontend; the control itself only forwards the request.
        /// </summary>
        internal void NotifyNeedUpdateUI()
        {
            if (NeedUpdateUI != null)
            {
                NeedUpdateUI(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Processes a command key
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow, Home and End keys can arrive here as command keys instead of as a normal
            // `KeyDown`. They are passed to `OnKeyDown` so navigation works, and base processing
            // runs after that only for a key it left unhandled.
            var args = new KeyEventArgs(keyData);
            OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        ///     Gets the number of items.
        /// </summary>
        public int ItemCount
        {
            get
            {
                // Returns 0 before `AddItems` has set `_infos`, so index checks that use
                // `ItemCount` reject every index at that point.
                if (_infos != null)
                {
                    return _infos.Length;
                }
                return 0;
            }
        }

        /// <summary>
        ///     Gets all items.
        /// </summary>
        /// <returns></returns>
        public BaseImageSelectionInfo[] GetItems()
        {
            // Returns null, not an empty array, while `_infos` is null. Otherwise it returns a new
            // array of the wrapped infos in display order.
            if (_infos != null)
            {
                return
                    _infos.Select(i => i.UnderlyingInfo)
                        .ToArray();
            }
            return null;
        }

        /// <summary>
        ///     Gets the first selected item.
        /// </summary>
        /// <returns></returns>
        public BaseImageSelectionInfo GetSelectedHeaderItem()
        {
            // Reads the `Selected` flag that the hit-test controller keeps on the wrappers,
            // returns the first match and returns null when no item is selected or none is set.
            var firstOrDefault =
                _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
            if (firstOrDefault != null)
            {
                return firstOrDefault.UnderlyingInfo;
            }
            return null;
        }

        /// <summary>
        ///     Gets an item at a specific index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BaseImageSelectionInfo GetHeaderItemAt(int index)
        {
            // Out-of-range indexes, and every index while `_infos` is null, return null instead of
            // throwing.
            if ((index >= 0) && (index < ItemCount))
            {
                return _infos[index].UnderlyingInfo;
            }
            return null;
        }

        /// <summary>
        ///     Updates an item at a specific index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="info"></param>
        public void UpdateHeaderItemAt(int index, BaseImageSelectionInfo info)
        {
            if ((index >= 0) && (index < ItemCount))
            {
                // Only the wrapped info is swapped; index and state stay. Only this item's
                // rectangle is invalidated, and `Update()` then paints it at once.
                _infos[index].UnderlyingInfo = info;
                Invalidate(OneCombinedItemViewInfo.GetHitItemRect(_infos[index]));
                Update();
            }
        }

        /// <summary>
        ///     Updates an item
        /// </summary>
        /// <param name="info"></param>
        public void UpdateHeaderItem(BaseImageSelectionInfo info)
        {
            if (info != null)
            {
                // Finds the wrapper by `==` on the info. If no wrapper matches, the whole control
                // is invalidated; otherwise only that item's rectangle is.
                var firstOrDefault =
                    _infos.FirstOrDefault(i => i.UnderlyingInfo == info);
                if (firstOrDefault == null)
                {
                    Invalidate();
                }
                else
                {
                    Invalidate(OneCombinedItemViewInfo.GetHitItemRect(firstOrDefault));
                }
                Update();
            }
        }

        /// <summary>
        ///     Deletes an item.
        /// </summary>
        /// <param name="item"></param>
        public void DeleteItem(BaseImageSelectionInfo item)
        {
            if ((item != null) && (_infos != null))
            {
                // Each match is removed through its current `Index`, which `renumberInfos` has
                // already shifted after earlier removals, because the wrappers are the same
                // objects in the old and new arrays.
                foreach (var layout in _infos)
                {
                    if (layout.UnderlyingInfo == item)
                    {
                        RemoveItemAt(layout.Index);
                    }
                }
            }
        }

        /// <summary>
        ///     Removes the item at a specific index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItemAt(int index)
        {
            if ((index >= 0) && (index < ItemCount))
            {
                // The rebuild, resize and reselection run inside the `ControlRedrawPauser` scope.
                // The parent is told about the new count only after that scope ends.
                using (new ControlRedrawPauser(this, true))
                {
                    var infos = _infos.ToList();
                    infos.RemoveAt(index);
                    _infos = infos.ToArray();
                    renumberInfos();
                    // Mirrors `AddItem`: one block width is removed, plus the 1-pixel gap unless
                    // the strip is now empty. With 3 items of width W, removing one shrinks the
                    // width by W + 1; removing the last one shrinks it by W only.
                    Width -= DimensionInfos.OneLayoutBlockWidth;
                    if (_infos.Length > 0)
                    {
                        Width -= 1;
                    }
                    // After a removal the item to the left of the removed index gets the
                    // selection. For example, removing index 3 selects index 2. Removing index 0
                    // selects whatever is now first, and nothing when the strip is empty.
                    _hitTestController.RemoveSelection();
                    if (index > 0)
                    {
                        SelectItemAt(index - 1);
                    }
                    else
                    {
                        SelectFirst();
                    }
                }
                ((CombinedTopSelectionSelectionControl)Parent).CheckRepositionRedrawChildAfterCountChange();
            }
        }

        /// <summary>
        /// Resets each wrapper's `Index` to its array position after a removal, keeping the
        /// invariant on `_infos`.
        /// </summary>
        private void renumberInfos()
        {
            if (_infos != null)
            {
                for (var i=0;i<_infos.Length;i++)
                {
                    _infos[i].Index = i;
                }
            }
        }

        /// <summary>
        ///     Removes the selection from all items.
        /// </summary>
        public void RemoveSelection()
        {
            _hitTestController.RemoveSelection();
        }

        /// <summary>
        ///     Selects an item at a specific index.
        /// </summary>
        /// <param name="index"></param>
        public void SelectItemAt(int index)
        {
            // An out-of-range index gives a hit result with a null `Layout`. It goes to the
            // controller as a left click with no location, so it follows the same path as a mouse
            // selection. Expects `_infos` to be set.
            var hitTestResult = new HitTestResult
            {
                Layout = ((index >= 0) && (index < _infos.Length) ? _infos[index] : null)
            };
            _hitTestController.NotifyMouseClick(hitTestResult,
                MouseButtons.Left,
                null);
            // Afterwards the `Selected` flag is cleared on every other item, so at most the
            // requested item stays marked.
            for (int i = 0; i < _infos.Length; i++)
            {
                if (i != index)
                {
                    _infos[i].State &= ~ItemState.Selected;
                }
            }
        }

        /// <summary>
        ///     Adds an item.
        /// </summary>
        /// <param name="info"></param>
        public void AddItem(BaseImageSelectionInfo info)
        {
            // The width grows by one block plus a 1-pixel gap, and there is no gap before the
            // first item.
            if (_infos == null)
            {
                AddItems(new[] { info });
                return;
            }

            var currentWidth = Width;
            var oneElement = DimensionInfos.OneLayoutBlockWidth;
            int space;
            if (_infos.Length == 0)
            {
                space = 0;
            }
            else
            {
                space = 1;
            }
            Width = currentWidth +
                    (oneElement + space);
            // The new wrapper goes at the end, so its `Index` is the old length and the index
            // invariant holds without renumbering.
            var layout = new BackendHeaderItemWrapper
            {
                UnderlyingInfo = info,
                Index = _infos.Length,
                State = ItemState.None,
                Tag = null
            };
            var list = _infos.ToList();
            list.Add(layout);
            _infos = list.ToArray();
            ((CombinedTopSelectionSelectionControl)Parent).CheckRepositionRedrawChildAfterCountChange();
        }

        /// <summary>
        ///     Adds a lot of items.
        /// </summary>
        /// <param name="infos"></param>
        public void AddItems(BaseImageSelectionInfo[] infos)
        {
            // Width = items × block + (items − 1) gaps + 8 left margin + optional 7 + plus width +
            // 8 right margin. For 3 items of width W without plus this is 3W + 2 + 16. The
            // trailing 8 matches the right margin used by `GetPlusRect`.
            Width = infos.Length*DimensionInfos.OneLayoutBlockWidth + (infos.Length - 1) + 8 + (ShowPlus? (7 + ImageInfos.PlusWidth):0) + 8;
            var allItems = new List<BackendHeaderItemWrapper>();
            int i = 0;
            foreach (var info in infos)
            {
                var layout = new BackendHeaderItemWrapper
                {
                    UnderlyingInfo = info,
                    Index = i,
                    State = ItemState.None,
                    Tag = null
                };
                allItems.Add(layout);
                i++;
            }
            // Replaces any earlier items with new wrappers that have indexes 0..n−1 and no
            // selection. The parent is then told to reposition.
            _infos = allItems.ToArray();
            ((CombinedTopSelectionSelectionControl)Parent).CheckRepositionRedrawChildAfterCountChange();
        }

        /// <summary>
        ///     Paints the control
        /// </summary>
        /// <param name="args"></param>
        protected override void OnPaintBackground(PaintEventArgs args)
        {
            // The background is filled with the skin's back color, but only inside the clip
            // rectangle.
            base.OnPaintBackground(args);
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
            args.Graphics.FillRectangle(
                SkinHelper.GetUntranslatedBrush(SkinHelper.TextTabsImageEditingDimensions.BackColor),
                args.ClipRectangle);
        }

        /// <summary>
        ///     Paints the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
            // `adjustClipRectangle` returns the rectangle unchanged.
            Rectangle clipRectangle = adjustClipRectangle(e.ClipRectangle);
            // Only items whose columns intersect the clip rectangle are painted. Each is drawn at
            // the x position that `HitTestHelper` computes from its index.
            var indexesInRect = HitTestHelper.GetCombinedItemIndexesInRect(clipRectangle, ItemCount);
            foreach (var index in indexesInRect)
            {
                if ((_infos != null) && (_infos.Length > 0)) 
                {
                    if (index < _infos.Length)
                    {
                        var topLayout = _infos[index];
                        OneHeaderItemPainter.Paint(e.Graphics, topLayout, HitTestHelper.GetCombinedItemStartX(index));
                    }
                }
            }
            if (ShowPlus)
            {
                var plusRect = GetPlusRect();

                // The plus button is repainted only when the clip rectangle reaches its rectangle
                // at the right edge.
                if (clipRectangle.IntersectsWith(plusRect))
                {
                    PlusPainter.Paint(e.Graphics, _plusState, plusRect.Left, Height);
                }
            }
            if (_dragAndDropController.DragIndicatorInformation.DragIndicatorVisible)
            {
                var dragIndicatorStartX = HitTestHelper.GetCombinedItemStartX(
                    _dragAndDropController.DragIndicatorInformation.ShowIndicatorBesideItem.Index);
                // A Left indicator is drawn 2 pixels before the item's start. A Right
                // indicator is drawn at the item's last pixel column, start + block width − 1.
                if (_dragAndDropController.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
                {
                    // one left
                    dragIndicatorStartX -= 2;
                }
                else
                {
                    // one right
                    dragIndicatorStartX += (DimensionInfos.OneLayoutBlockWidth - 1);
                }
                DragIndicatorPainter.Paint(e.Graphics, dragIndicatorStartX, Height);
            }
        }

        /// <summary>
        /// Returns the given rectangle unchanged.
        /// </summary>
        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
        {
            return clipRectangle;
        }

        /// <summary>
        ///     Gets the horizontal scroll position.
        /// </summary>
        /// <returns></returns>
        public int GetXScrollPosition()
        {
            // Requires the parent to be a `MyScrollableControl`; the strip scrolls inside it and
            // does not scroll itself.
            return ((Skinning.CustomScrollable.MyScrollableControl)Parent).AutoScrollPositionX;
        }

        /// <summary>
        ///     Sets the horizontal scroll position.
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="animate"></param>
        public void SetXScrollPosition(int posX, bool animate = true)
        {
            if (animate)
            {
                // The animated path uses the Transitions library, with an acceleration curve over
                // 150 ms, to set the parent's `AutoScrollPositionX` property by name.
                Transitions.Transition transition = new Transitions.Transition(new Transitions.TransitionType_Acceleration(150));
                transition.add(Parent, "AutoScrollPositionX", posX);
                transition.run();
            }
            else
            {
                ((Skinning.CustomScrollable.MyScrollableControl)Parent).AutoScrollPositionX = (posX <= 0)
                    ? 0
                    : posX;
            }
        }

        /// <summary>
        ///     Called when an item has been dropped
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            // Drag event coordinates are in screen space, so they are converted to client space
            // before hit testing. The mouse handlers use `e.Location`, which is already in client
            // space.
            var hitTestResult = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)),
                _infos,
                ClientSize,
                ShowPlus);
            _dragAndDropController.NotifyDragDrop(e,
                hitTestResult, ref _infos);
        }

        /// <summary>
        ///     Called when an item is about to get dragged over
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)),
                _infos,
                ClientSize,
                ShowPlus);
            _dragAndDropController.NotifyDragEnter(e,
                hitTestResult);
        }

        /// <summary>
        ///     Called when an item is dragged over
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)),
                _infos,
                ClientSize,
                ShowPlus);
            _dragAndDropController.NotifyDragOver(e,
                hitTestResult);
        }

        /// <summary>
        ///     Called when a feedback is requested
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            _dragAndDropController.NotifyGiveFeedback(e);
        }

        /// <summary>
        ///     Called when the drag operation has left the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            _dragAndDropController.NotifyDragLeave();
        }

        /// <summary>
        ///     Called when the mouse moves
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location,
                _infos,
                ClientSize,
                ShowPlus);
            // The plus hover state comes before the controllers, and the hit-test controller
            // handles hover before the drag controller checks for a drag start.
            _plusState = hitTestResult.OverPlus ? ItemState.Hover : ItemState.None;
            _hitTestController.NotifyMouseMove(hitTestResult);
            _dragAndDropController.NotifyMouseMove(e,
                hitTestResult);
        }

        /// <summary>
        ///     Called when the mouse leaves the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears hover on the items and hides the item tooltip when the cursor leaves.
            _hitTestController.NotifyMouseLeave();
            _localToolTipController.NotifyMouseLeave();
        }

        /// <summary>
        ///     Called when the mouse wheel is being moved
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive delta, from wheel-up, scrolls left. For example, position 300 with delta
            // 120 becomes 180. Position 50 becomes −70, which the non-animated path clamps to 0.
            SetXScrollPosition(GetXScrollPosition() - e.Delta,
                false);
        }

        /// <summary>
        ///     Called when the mouse button is being pressed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location,
                _infos,
                ClientSize,
                ShowPlus);
            // Mouse down and up only go to the drag controller. Selection happens later, in
            // `OnMouseClick`.
            _dragAndDropController.NotifyMouseDown(e,
                hitTestResult);
        }

        /// <summary>
        ///     Called when the mouse button is released
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location,
                _infos,
                ClientSize,
                ShowPlus);
            _dragAndDropController.NotifyMouseUp(e,
                hitTestResult);
        }

        /// <summary>
        ///     Called when the control is being clicked
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only a left click takes focus, so a right click that opens a context menu leaves
            // focus where it was.
            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }
            var hitTestResult = OneCombinedItemViewInfo.HitTest(e.Location,
                _infos,
                ClientSize,
                ShowPlus);
            // Every button goes to the hit-test controller, which decides between selecting and
            // raising `RightClickOnItem`. `PlusClick` is raised only for a left click on the plus
            // button.
            _hitTestController.NotifyMouseClick(hitTestResult, e.Button, e.Location);
            if ((hitTestResult.OverPlus) && (e.Button == MouseButtons.Left))
            {
                var theEvent = PlusClick;
                if (theEvent != null)
                {
                    theEvent(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        ///     Called when a key is down
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Navigation keys are handled only when there are at least two items. Other keys fall
            // through unhandled.
            if (ItemCount > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    _hitTestController.KeyboardGoLeft(_infos);
                    e.Handled = true;
                }
                else
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        _hitTestController.KeyboardGoRight(_infos);
                        e.Handled = true;
                    }
                    else
                    {
                        if (e.KeyCode == Keys.Home)
                        {
                            _hitTestController.KeyboardGoFirst(_infos);
                            e.Handled = true;
                        }
                        else
                        {
                            if (e.KeyCode == Keys.End)
                            {
                                _hitTestController.KeyboardGoLast(_infos);
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Selects the first item.
        /// </summary>
        public void SelectFirst()
        {
            // Safe to call with no items: it does nothing while `_infos` is null or empty.
            if ((_infos != null) && (_infos.Length > 0))
            {
                _hitTestController.KeyboardGoFirst(_infos);
            }
        }

        /// <summary>
        ///     Selects the last item.
        /// </summary>
        public void SelectLast()
        {
            if ((_infos != null) && (_infos.Length > 0))
            {
                _hitTestController.KeyboardGoLast(_infos);
            }
        }

        /// <summary>
        ///     Gets the plus rectangle.
        /// </summary>
        /// <returns></returns>
        public Rectangle GetPlusRect()
        {
            // The plus button sits 8 pixels from the right edge and is centred vertically. For
            // example, with Height 40 and PlusHeight 20, its top is at 10.
            return new Rectangle(Width - 8 - ImageInfos.PlusWidth,
                (Height - ImageInfos.PlusHeight)/2,
                ImageInfos.PlusWidth,
                ImageInfos.PlusHeight);
        }

        /// <summary>
        /// Called with the item now under the cursor, so the tooltip controller can show or move
        /// the tooltip for it.
        /// </summary>
        internal void NotifyHoverChanged(BackendHeaderItemWrapper currentHoverLayout)
        {
            _localToolTipController.NotifyHoverChanged(currentHoverLayout);
        }
    }
}
