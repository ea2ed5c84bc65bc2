/*
 * Draws a horizontal row of tab headers followed by a plus button, and routes mouse, key and drag
 * input to two helpers. Items are held in _infos as wrappers around BaseTabItemInfo, and each
 * wrapper's Index must equal its array position. Adding or removing items resizes Width and then
 * asks the parent, which must cast to both CombinedTopSelectionSelectionControl and
 * MyScrollableControl, to reposition. Hit results from OneCombinedItemViewInfo go to
 * HitTestController for selection and to DragAndDropController for reordering, and selection
 * changes return as events that this control raises again. Painting draws the items inside the
 * clip, the plus button and, during a drag, the insertion mark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transitions;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;
using Message = System.Windows.Forms.Message;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    public class TopSelectionRootControl : Control
    {
        private readonly HitTestController _hitTestController;
        private readonly DragAndDropController _dragAndDropController;
        /// <summary>
        /// Item wrappers in display order. This is null until the first AddItem or AddItems, and
        /// each change replaces the array rather than resizing it.
        /// </summary>
        private BackendTabItemWrapper[] _infos;
        /// <summary>
        /// Hover state of the plus button. It is set on every mouse move and passed to PlusPainter.
        /// </summary>
        private ItemState _plusState;

        public event EventHandler PlusClick;

        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

        public event EventHandler<SelectedTabItemChangingEventArgs> SelectedHeaderItemChanging;

        public event EventHandler<SelectedTabItemChangedEventArgs> SelectedHeaderItemChanged;

        public TopSelectionRootControl()
        {
            // Styles, both controllers and event forwarding are set up only at run time, so in the
            // designer both controllers stay null.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;

                SetStyle(
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.UserPaint |
                    ControlStyles.OptimizedDoubleBuffer,
                    true);

                SetStyle(ControlStyles.StandardDoubleClick, false);

                SetStyle(ControlStyles.StandardClick, true);

                Enabled = true;
                Visible = true;

                // Selectable together with TabStop lets the control take keyboard focus, which the
                // arrow-key navigation needs.
                SetStyle(ControlStyles.Selectable, true);
                TabStop = true;
                UpdateStyles();

                // Handed to OneHeaderItemPainter for every item it paints.
                EmptyText = "…";

                _dragAndDropController = new DragAndDropController(this);
                _hitTestController = new HitTestController(this);

                // The controller's events are raised again with this control as the sender.
                _hitTestController.SelectedTabChanging += (_, args) =>
                                                          {
                                                              SelectedHeaderItemChanging?.Invoke(this, args);
                                                          };
                _hitTestController.RightClickOnItem += (_, args) =>
                                                           {
                                                               RightClickOnItem?.Invoke(this, args);
                                                           };

                _hitTestController.SelectedTabChanged += (_, args) =>
                                                         {
                                                             SelectedHeaderItemChanged?.Invoke(this, args);
                                                         };
            }
        }

        /// <summary>
        /// The numeric value of the Win32 WM_SETFOCUS message.
        /// </summary>
        private const int WMSetfocus = 7;

        protected override void WndProc(ref Message m)
        {
            // A focus message is answered by calling Select() and returning zero, and it never
            // reaches the base handler.
            if (m.Msg == WMSetfocus)
            {
                Select();
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        public event EventHandler NeedUpdateUI;

        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow, Home and End keys reach ProcessCmdKey before KeyDown, so OnKeyDown runs here
            // first. A key it marks as handled is consumed by returning true.
            var args = new KeyEventArgs(keyData);
            OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public string EmptyText { get; set; }

        /// <summary>
        /// Zero while no items have been added yet.
        /// </summary>
        public int ItemCount => _infos?.Length ?? 0;

        public BaseTabItemInfo[] GetItems()
        {
            // Returns null, not an empty array, until items exist.
            return _infos?.Select(i => i.UnderlyingInfo)
                         .ToArray();
        }

        public BaseTabItemInfo GetSelectedHeaderItem()
        {
            // Returns the first wrapper whose State has the Selected flag. The result is null when
            // nothing is selected or there are no items.
            return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))
                        ?.UnderlyingInfo;
        }

        public BaseTabItemInfo GetHeaderItemAt(int index)
        {
            // An out-of-range index gives null instead of throwing.
            if (index < 0 || index >= ItemCount)
                return null;

            return _infos[index].UnderlyingInfo;
        }

        public void UpdateHeaderItemAt(int index, BaseTabItemInfo info)
        {
            if (index >= 0 && index < ItemCount)
            {
                _infos[index].UnderlyingInfo = info;
                // Only the changed item's rectangle is invalidated, and Update() repaints it at
                // once.
                Invalidate(OneCombinedItemViewInfo.GetHitItemRect(_infos[
                                                                      index]));
                Update();
            }
        }

        public void UpdateHeaderItem(BaseTabItemInfo info)
        {
            if (info != null)
            {
                var ripi = _infos?.FirstOrDefault(i => i.UnderlyingInfo == info);
                // If no wrapper holds this info, or there are no items, the whole control is
                // invalidated.
                if (ripi == null)
                {
                    Invalidate();
                }
                else
                {
                    Invalidate(OneCombinedItemViewInfo.GetHitItemRect(ripi));
                }

                Update();
            }
        }

        public void DeleteItem(BaseTabItemInfo item)
        {
            if (item != null && _infos != null)
            {
                // The loop runs over the array captured when it started, even though RemoveItemAt
                // swaps in a new one. The wrappers are shared and renumbered, so a later match
                // still carries its current Index, and every wrapper holding the item is removed.
                foreach (var i in _infos)
                {
                    if (i.UnderlyingInfo == item)
                    {
                        RemoveItemAt(
                                     i.Index);
                    }
                }
            }
        }

        public void RemoveItemAt(int index)
        {
            if (index >= 0 && index < ItemCount)
            {
                // The removal, the width change and the reselection all run inside a
                // ControlRedrawPauser scope.
                using (new ControlRedrawPauser(this))
                {
                    var list =
                        _infos.ToList();

                    list.RemoveAt(
                                  index);
                    _infos             = list.ToArray();
                    renumberInfos();
                    // Width shrinks by one block, plus the 12-pixel gap while items remain,
                    // mirroring AddItem. Removing one of three items takes W + 12 off the width;
                    // removing the last one takes only W.
                    Width -= DimensionInfos.OneLayoutBlockWidth;
                    if (_infos.Length > 0)
                    {
                        Width -= 12;
                    }

                    // The old selection is cleared before a neighbour is chosen.
                    _hitTestController.RemoveSelection();

                    // The left neighbour is selected. Removing index 2 of four selects index 1.
                    // Removing index 0 selects the new first item, or nothing if the list is now
                    // empty.
                    if (index > 0)
                    {
                        SelectItemAt(
                                     index - 1);
                    }
                    else
                    {
                        SelectFirst();
                    }
                }

                ((CombinedTopSelectionSelectionControl)Parent)
                   .CheckRepositionRedrawChildAfterCountChange();
            }
        }

        private void renumberInfos()
        {
            if (_infos != null)
            {
                // After any removal, Index is set back to each wrapper's array position.
                for (var x = 0; x < _infos.Length; x++)
                {
                    var i = _infos[x];
                    i.Index = x;
                }
            }
        }

        public void RemoveSelection()
        {
            _hitTestController.RemoveSelection();
        }

        public void SelectItemAt(int index)
        {
            // Builds a synthetic hit result and replays a left click through the hit-test
            // controller, so selection follows the same path as a click. An out-of-range index
            // gives a null Layout. _infos must already be set.
            var hitTestResult = new HitTestResult
                                {
                                    Layout =
                                        index >= 0 && index < _infos.Length
                                            ? _infos[
                                                index]
                                            : null
                                };

            _hitTestController.NotifyMouseClick(hitTestResult,
                                                MouseButtons.Left);

            // Afterwards every other wrapper loses its Selected flag, so only the requested item
            // can keep it.
            for (var i = 0; i < _infos.Length; i++)
            {
                if (i != index)
                {
                    _infos[i].State &=
                        ~ItemState.Selected;
                }
            }
        }

        public void AddItem(BaseTabItemInfo info)
        {
            // The first item goes through AddItems, so the width is computed from scratch,
            // including the plus area.
            if (_infos == null)
            {
                AddItems(new[] { info });
                return;
            }

            // Adds one block width, plus a 12-pixel gap in front of the new block when earlier
            // items exist.
            Width += DimensionInfos.OneLayoutBlockWidth +
                     (_infos.Length > 0
                          ? 12
                          : 0);

            var i = new BackendTabItemWrapper
                    {
                        UnderlyingInfo = info,
                        Index          = _infos.Length,
                        State          =
                            ItemState.None,
                        Tag = null
                    };

            var list = _infos.ToList();
            list.Add(i);
            _infos = list.ToArray();

            ((CombinedTopSelectionSelectionControl)Parent)
               .CheckRepositionRedrawChildAfterCountChange();
        }

        public void AddItems(BaseTabItemInfo[] infos)
        {
            // Computes the width from scratch: the blocks, the 12-pixel gaps between them, and 8 +
            // 7 + PlusWidth + 8 for margins and the plus button. Three items give 3W + 24 + 23 +
            // PlusWidth; zero items give 23 + PlusWidth.
            Width = infos.Length *
                    DimensionInfos.OneLayoutBlockWidth +
                    Math.Max(infos.Length - 1, 0) *
                    12 +
                    8 + 7 +
                    ImageInfos.PlusWidth + 8;

            // Any existing items are discarded. The new wrappers start unselected, each with Index
            // equal to its position.
            var list = new List<BackendTabItemWrapper>();
            var index = 0;
            foreach (var info in infos)
            {
                var i = new BackendTabItemWrapper
                        {
                            UnderlyingInfo = info,
                            Index          = index,
                            State          =
                                ItemState.None,
                            Tag = null
                        };
                list.Add(i);
                index++;
            }

            _infos = list.ToArray();

            ((CombinedTopSelectionSelectionControl)Parent)
               .CheckRepositionRedrawChildAfterCountChange();
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            if (!DesignModeHelper.IsDesignMode)
            {
                // Fills the invalidated area with the back color of the current skin before the
                // items are drawn over it.
                args.Graphics.FillRectangle(
                                            ProducerSkinManager.Instance
                                                               .GetUntranslatedBrush(
                                                                                     ProducerSkinManager
                                                                                        .Instance
                                                                                        .CurrentSkin.TextTabsImageEditingDimensions
                                                                                        .BackColor),
                                            args.ClipRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                var clip = adjustClipRectangle(
                                               e.ClipRectangle);

                // Only items whose blocks touch the clip are painted, each at the x that its index
                // implies.
                var indexes = HitTestHelper.GetCombinedItemIndexesInRect(
                                                                         clip, ItemCount);
                foreach (var i in indexes)
                {
                    if (_infos != null &&
                        _infos.Length > 0 &&
                        i < _infos.Length)
                    {
                        var info   = _infos[i];
                        var startX =
                            HitTestHelper.GetCombinedItemStartX(
                                                                i);
                        OneHeaderItemPainter.Paint(e.Graphics, info, startX, EmptyText);
                    }
                }

                var plus = GetPlusRect();
                // The plus button is drawn only when the clip reaches it.
                if (clip.IntersectsWith(plus))
                {
                    PlusPainter.Paint(e.Graphics, _plusState,
                                      plus.Left, Height);
                }

                // During a drag the mark goes 2 pixels left of the hovered item's start, or just
                // past its right edge. With a start of 234 and a block width of 100, the left
                // position is 232 and the right is 333.
                if (_dragAndDropController.DragIndicatorInformation
                                          .DragIndicatorVisible)
                {
                    var startX =
                        HitTestHelper.GetCombinedItemStartX(_dragAndDropController.DragIndicatorInformation.ShowIndicatorBesideItem.Index);

                    if (_dragAndDropController.DragIndicatorInformation
                                              .IndicatorLocation ==
                        DragIndicatorLocation.LeftOfItem)
                    {
                        startX -= 2;
                    }
                    else
                    {
                        startX +=
                            DimensionInfos.OneLayoutBlockWidth -
                            1;
                    }

                    DragIndicatorPainter.Paint(
                                               e.Graphics, startX, Height);
                }
            }
        }

        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
        {
            return clipRectangle;
        }

        #region Scroll

        public int GetXScrollPosition()
        {
            // The scroll position belongs to the parent, which must be a MyScrollableControl.
            return ((MyScrollableControl)Parent)
                  .AutoScrollPositionX;
        }

        public void SetXScrollPosition(int posX, bool animate = true)
        {
            if (animate)
            {
                // Animated scrolling uses the Transitions library with an acceleration transition
                // of 150, setting the parent's AutoScrollPositionX by name. Only the direct path
                // clamps negative targets to 0.
                var transition = new Transition(
                                                new TransitionType_Acceleration(150));
                transition.add(Parent, "AutoScrollPositionX", posX);
                transition.run();
            }
            else
            {
                ((MyScrollableControl)
                 Parent).AutoScrollPositionX =
                    posX <= 0 ? 0 : posX;
            }
        }

        #endregion

        #region Dragger

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            // DragEventArgs carry screen coordinates, so each drag handler converts them to client
            // coordinates before hit testing.
            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                PointToClient(
                                                              new Point(
                                                                        e.X, e.Y)), _infos,
                                                ClientSize);
            // _infos is passed by ref so that a drop can replace it with the reordered array.
            _dragAndDropController.NotifyDragDrop(e, hitTestResult, ref _infos);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                PointToClient(
                                                              new Point(
                                                                        e.X, e.Y)), _infos,
                                                ClientSize);

            _dragAndDropController.NotifyDragEnter(e, hitTestResult);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                PointToClient(
                                                              new Point(
                                                                        e.X, e.Y)), _infos,
                                                ClientSize);

            _dragAndDropController.NotifyDragOver(e, hitTestResult);
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            _dragAndDropController.NotifyGiveFeedback(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            _dragAndDropController.NotifyDragLeave();
        }

        #endregion

        #region Mouse

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                e.Location, _infos, ClientSize);
            // The plus button's hover state follows the pointer on every move.
            _plusState = hitTestResult.OverPlus
                             ? ItemState.Hover
                             : ItemState.None;

            // The hit-test controller sees every move first, and then the drag controller checks
            // the drag threshold.
            _hitTestController.NotifyMouseMove(
                                               hitTestResult);

            _dragAndDropController.NotifyMouseMove(
                                                   e, hitTestResult);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // The wheel delta is subtracted without animation. A delta of 120 at position 300
            // moves to 180, and any result below 0 clamps to 0.
            SetXScrollPosition(GetXScrollPosition() - e.Delta, false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                e.Location, _infos, ClientSize);
            // A press only arms dragging. Selection by click goes through OnMouseClick.
            _dragAndDropController.NotifyMouseDown(e, hitTestResult);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                e.Location, _infos, ClientSize);
            _dragAndDropController.NotifyMouseUp(e, hitTestResult);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A left click takes focus, so later arrow keys reach OnKeyDown.
            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            var hitTestResult =
                OneCombinedItemViewInfo.HitTest(
                                                e.Location, _infos, ClientSize);

            _hitTestController.NotifyMouseClick(
                                                hitTestResult, e.Button, e.Location);

            // The plus click is raised after the hit-test controller has handled the same click.
            if (hitTestResult.OverPlus &&
                e.Button == MouseButtons.Left)
            {
                PlusClick?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Key

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Navigation keys act only when there are two or more items. With fewer, the key stays
            // unhandled and continues through base processing.
            if (ItemCount > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    _hitTestController
                       .KeyboardGoLeft(_infos);

                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    _hitTestController
                       .KeyboardGoRight(_infos);

                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Home)
                {
                    _hitTestController
                       .KeyboardGoFirst(_infos);

                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.End)
                {
                    _hitTestController
                       .KeyboardGoLast(_infos);

                    e.Handled = true;
                }
            }
        }

        #endregion

        public void SelectFirst()
        {
            // Selecting the first or last item reuses the keyboard navigation and does nothing
            // when there are no items.
            if (_infos != null && _infos.Length > 0)
            {
                _hitTestController
                   .KeyboardGoFirst(_infos);
            }
        }

        public void SelectLast()
        {
            if (_infos != null && _infos.Length > 0)
            {
                _hitTestController
                   .KeyboardGoLast(_infos);
            }
        }

        public Rectangle GetPlusRect()
        {
            // The plus button sits 8 pixels from the right edge and is centered vertically. A
            // height of 40 and a PlusHeight of 16 give a top of 12.
            return new Rectangle(
                                 Width -
                                 8 - ImageInfos.PlusWidth,
                                 (Height - ImageInfos.PlusHeight) /
                                 2, ImageInfos.PlusWidth,
                                 ImageInfos.PlusHeight);
        }
    }
}
