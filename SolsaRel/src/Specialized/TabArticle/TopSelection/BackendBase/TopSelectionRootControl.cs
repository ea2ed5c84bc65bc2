/*
 * Custom-painted, focusable strip of tab header items followed by a plus button. It keeps the
 * items as an array of BackendTabItemWrapper objects whose Index equals their position, and sets
 * its own Width from the item count so a scrolling parent can pan it. Mouse, keyboard and drag
 * events are hit tested with OneCombinedItemViewInfo.HitTest and passed to a HitTestController for
 * hover, selection and right clicks, and to a DragAndDropController for reordering. Adding or
 * removing items notifies the parent, which is cast to CombinedTopSelectionSelectionControl and,
 * for scrolling, to MyScrollableControl.
 */
namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendBase
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BackendDimensions;
    using BackendInfos;
    using BackendPainters;
    using BackendViewInfos;
    using Configuration;
    using Frontend;
    using General;
    using Skinning;
    using Skinning.CustomScrollable;
    using Transitions;

    public class TopSelectionRootControl : Control
    {
        #region Variables
        private readonly HitTestController _hitTestController;
        private readonly DragAndDropController _dragAndDropController;
        #endregion


        public TopSelectionRootControl()
        {
            // In design mode no styles, controllers or handlers are set up; OnPaint and
            // OnPaintBackground check the same flag and skip drawing.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.DoubleBuffered = true;
                // User painting with all painting in WM_PAINT plus optimized double buffering
                // avoids flicker, and ResizeRedraw repaints the whole control after a size change.
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                this.Enabled = true;
                this.Visible = true;
                SetStyle(ControlStyles.Selectable, true);
                this.TabStop = true;
                this.UpdateStyles();

                this.EmptyText = "…";
                this._dragAndDropController = new DragAndDropController(this);
                this._hitTestController = new HitTestController(this);
                // The three handlers re-raise the controller's events with this control as sender,
                // so subscribers never see the internal controller.
                this._hitTestController.SelectedTabChanging += (sender, args) =>
                                {
                                    if (this.SelectedHeaderItemChanging != null)
                                    {
                                        this.SelectedHeaderItemChanging(this, args);
                                    }
                                };
                this._hitTestController.RightClickOnItem += (sender, args) =>
                                {
                                    if (this.RightClickOnItem != null)
                                    {
                                        this.RightClickOnItem(this, args);
                                    }
                                };
                this._hitTestController.SelectedTabChanged += (sender, args) =>
                                {
                                    if (this.SelectedHeaderItemChanged != null)
                                    {
                                        this.SelectedHeaderItemChanged(this, args);
                                    }
                                };
            }
        }


        protected override void WndProc(ref Message m)
        {
            // 
            // look for focus messages 
            // 
            const int WM_SETFOCUS = 0x0007;

            // WM_SETFOCUS never reaches the base window procedure; the control selects itself
            // instead and reports a zero result.
            if (m.Msg == WM_SETFOCUS)
            {
                this.Select();

                // don't forget to clear the message result 
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }


        public event EventHandler NeedUpdateUI;
        internal void NotifyNeedUpdateUI()
        {
            this.NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are passed to OnKeyDown before the base command processing, so arrows, Home and
            // End can move the selection; a handled key is reported as consumed.
            var args = new KeyEventArgs(keyData);
            this.OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Null until AddItem or AddItems is called; every wrapper's Index equals its position, and
        /// renumbering after removals and drops keeps that true.
        /// </summary>
        private BackendTabItemWrapper[] _infos;

        public string EmptyText { get; set; }

        public event EventHandler PlusClick;
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
        public event EventHandler<SelectedTabItemChangingEventArgs> SelectedHeaderItemChanging;
        public event EventHandler<SelectedTabItemChangedEventArgs> SelectedHeaderItemChanged;

        public int ItemCount
        {
            get
            {
                return this._infos?.Length ?? 0;
            }
        }

        public BaseTabItemInfo[] GetItems()
        {
            // Returns null, not an empty array, while no items have been set.
            return this._infos?.Select(i => i.UnderlyingInfo).ToArray();
        }

        public BaseTabItemInfo GetSelectedHeaderItem()
        {
            // Unlike GetItems, this reads _infos without a null check, so items must have been
            // set; it returns null when no item is selected.
            return this._infos.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
        }

        public BaseTabItemInfo GetHeaderItemAt(int index)
        {
            if (index < 0 || index >= this.ItemCount)
            {
                return null;
            }

            return this._infos[index].UnderlyingInfo;
        }

        public void UpdateHeaderItemAt(int index, BaseTabItemInfo info)
        {
            if (index < 0 || index >= this.ItemCount)
            {
                return;
            }

            this._infos[index].UnderlyingInfo = info;
            // Only this item's rectangle is invalidated, and Update paints it right away instead
            // of at the next paint cycle.
            this.Invalidate(OneCombinedItemViewInfo.GetHitItemRect(this._infos[index]));
            this.Update();
        }

        public void UpdateHeaderItem(BaseTabItemInfo info)
        {
            if (info == null)
            {
                return;
            }

            // Matched by reference; an info that is not found here repaints the whole control.
            var item = this._infos.FirstOrDefault(i => i.UnderlyingInfo == info);
            if (item == null)
            {
                this.Invalidate();
            }
            else
            {
                this.Invalidate(OneCombinedItemViewInfo.GetHitItemRect(item));
            }

            this.Update();
        }

        public void DeleteItem(BaseTabItemInfo item)
        {
            if (item == null)
            {
                return;
            }

            if (this._infos == null)
            {
                return;
            }

            // The loop walks the array that existed when it began, while each RemoveItemAt builds
            // a new array and renumbers the wrappers, so every removal uses the wrapper's current
            // Index.
            foreach (var layoutItem in this._infos
                .Where(layoutItem => layoutItem.UnderlyingInfo == item))
            {
                this.RemoveItemAt(layoutItem.Index);
            }
        }

        public void RemoveItemAt(int index)
        {
            if (index < 0 || index >= this.ItemCount)
            {
                return;
            }

            using (new ControlRedrawPauser(this, true))
            {
                var infos = this._infos.ToList();
                infos.RemoveAt(index);
                this._infos = infos.ToArray();

                this.renumberInfos();

                // Width shrinks by one block plus the 12-pixel gap while items remain, and by the
                // block only when the last item goes, mirroring how items add width. Example: from
                // 3 items to 2 removes OneLayoutBlockWidth + 12; from 1 to 0 removes only
                // OneLayoutBlockWidth.
                this.Width -= DimensionInfos.OneLayoutBlockWidth;
                if (this._infos.Length != 0)
                {
                    this.Width -= 12;
                }

                // After the selection is cleared, the item left of the removed one is selected, or
                // the new first item if index 0 was removed; SelectFirst does nothing once no
                // items remain.
                this._hitTestController.RemoveSelection();

                if (index > 0)
                {
                    this.SelectItemAt(index - 1);
                }
                else
                {
                    this.SelectFirst();
                }
            }

            // The parent is notified after the using block ends, when the new count and width are
            // already in place.
            var parent = (CombinedTopSelectionSelectionControl)this.Parent;
            parent.CheckRepositionRedrawChildAfterCountChange();
        }

        private void renumberInfos()
        {
            if (this._infos != null)
            {
                for (var i = 0; i < this._infos.Length; i++)
                {
                    this._infos[i].Index = i;
                }
            }
        }

        public void RemoveSelection()
        {
            this._hitTestController.RemoveSelection();
        }

        public void SelectItemAt(int index)
        {
            // Builds a hit result by hand and passes it to the controller as a left click with no
            // location, reusing the click selection path. An out-of-range index gives a null
            // Layout, and _infos must not be null.
            var hit = new HitTestResult { Layout = index >= 0 && index < this._infos.Length ? this._infos[index] : null };

            this._hitTestController.NotifyMouseClick(hit, MouseButtons.Left, null);

            // Every item other than index then loses its Selected flag.
            for (var i = 0; i < this._infos.Length; i++)
            {
                if (i != index)
                {
                    this._infos[i].State &= ~ItemState.Selected;
                }
            }
        }

        public void AddItem(BaseTabItemInfo info)
        {
            // With no array yet, AddItems computes the full width including padding and the plus
            // button; later additions add one block and, unless the list is empty, a 12-pixel gap.
            if (this._infos == null)
            {
                this.AddItems(new[] { info });
                return;
            }

            this.Width += DimensionInfos.OneLayoutBlockWidth + (this._infos.Length != 0 ? 12 : 0);

            // The new item is appended at the end with no state, and this method does not select
            // it.
            var newInfo = new BackendTabItemWrapper
            {
                UnderlyingInfo = info,
                Index = this._infos.Length,
                State = ItemState.None,
                Tag = null,
            };
            var infos = this._infos.ToList();
            infos.Add(newInfo);
            this._infos = infos.ToArray();

            var parent = (CombinedTopSelectionSelectionControl)this.Parent;
            parent.CheckRepositionRedrawChildAfterCountChange();
        }

        public void AddItems(BaseTabItemInfo[] infos)
        {
            // Example: 3 items need 3 × OneLayoutBlockWidth + 24 + 8 + 7 + PlusWidth + 8; with
            // zero items Math.Max keeps the gap term at 0.
            this.Width = (infos.Length * DimensionInfos.OneLayoutBlockWidth) // width of items
                + (Math.Max(infos.Length - 1, 0) * 12) // width of spaces between items a = n - 1
                + 8 // spacing before first item
                + 7 + ImageInfos.PlusWidth + 8; // plus

            var newInfos = new List<BackendTabItemWrapper>();
            var i = 0;
            foreach (var info in infos)
            {
                var newInfo = new BackendTabItemWrapper
                                  {
                                      UnderlyingInfo = info,
                                      Index = i,
                                      State = ItemState.None,
                                      Tag = null,
                                  };
                newInfos.Add(newInfo);
                i++;
            }

            // Replaces any existing items; Index runs from 0 to n-1 and no item is selected.
            this._infos = newInfos.ToArray();
            var parent = (CombinedTopSelectionSelectionControl)this.Parent;
            parent.CheckRepositionRedrawChildAfterCountChange();
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            if (!DesignModeHelper.IsDesignMode)
            {
                // Only the clip rectangle is filled with the skin background color, which keeps
                // partial invalidations cheap.
                args.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.TextTabsImageEditingDimensions.BackColor), args.ClipRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            var rectangle = this.adjustClipRectangle(e.ClipRectangle);

            // Only items that overlap the clip rectangle are painted, and the bounds check guards
            // against a null or shorter array.
            foreach (var i in HitTestHelper.GetCombinedItemIndexesInRect(rectangle, this.ItemCount))
            {
                if (this._infos != null && this._infos.Length != 0 && i < this._infos.Length)
                {
                    var layout = this._infos[i];

                    var x = HitTestHelper.GetCombinedItemStartX(i);

                    OneHeaderItemPainter.Paint(e.Graphics, layout, x, this.EmptyText);
                }
            }

            var rect = this.GetPlusRect();
            // The plus button is painted only when the clip rectangle reaches the area from
            // GetPlusRect.
            if (rectangle.IntersectsWith(rect))
            {
                PlusPainter.Paint(e.Graphics, this._plusState, rect.Left, this.Height);
            }

            if (this._dragAndDropController.DragIndicatorInformation.DragIndicatorVisible)
            {
                // Needs ShowIndicatorBesideItem to be set whenever the indicator is visible, which
                // DragOver does in the same step.
                var x = HitTestHelper.GetCombinedItemStartX(this._dragAndDropController.DragIndicatorInformation.ShowIndicatorBesideItem.Index);

                // A left mark sits 2 pixels before the item's start; a right mark sits on the
                // item's last pixel column, at start + OneLayoutBlockWidth - 1.
                if (this._dragAndDropController.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
                {
                    x -= 2;
                }
                else
                {
                    x += DimensionInfos.OneLayoutBlockWidth - 1;
                }

                DragIndicatorPainter.Paint(e.Graphics, x, this.Height);
            }
        }

        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
        {
            return clipRectangle;
        }

        #region Scrolling

        public int GetXScrollPosition()
        {
            // The parent must be a MyScrollableControl, or the cast throws.
            var panel = ((MyScrollableControl)this.Parent);
            return panel.AutoScrollPositionX;
        }

        public void SetXScrollPosition(int posX, bool animate = true)
        {
            if (animate)
            {
                // The animated path moves the parent's AutoScrollPositionX by property name using
                // TransitionType_Acceleration(150), and passes posX through without the clamping
                // below.
                var transition = new Transition(new TransitionType_Acceleration(150));
                transition.add(this.Parent, nameof(MyScrollableControl.AutoScrollPositionX), posX);
                transition.run();
            }
            else
            {
                var panel = ((MyScrollableControl)this.Parent);
                // Negative positions are clamped to 0.
                panel.AutoScrollPositionX = posX <= 0 ? 0 : posX;
            }
        }

        #endregion

        #region Drag and Drop

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            // Drag coordinates arrive in screen space, so each drag handler converts them to
            // client coordinates before hit testing.
            var relativePoint = this.PointToClient(new Point(e.X, e.Y));
            var hit = OneCombinedItemViewInfo.HitTest(relativePoint, this._infos, this.ClientSize);

            // Passing _infos by ref lets the controller swap in the reordered array.
            this._dragAndDropController.NotifyDragDrop(e, hit, ref this._infos);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);

            var relativePoint = this.PointToClient(new Point(e.X, e.Y));
            var hit = OneCombinedItemViewInfo.HitTest(relativePoint, this._infos, this.ClientSize);

            this._dragAndDropController.NotifyDragEnter(e, hit);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            var relativePoint = this.PointToClient(new Point(e.X, e.Y));
            var hit = OneCombinedItemViewInfo.HitTest(relativePoint, this._infos, this.ClientSize);

            this._dragAndDropController.NotifyDragOver(e, hit);
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
            this._dragAndDropController.NotifyGiveFeedback(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            this._dragAndDropController.NotifyDragLeave();
        }
        #endregion

        #region Mouse

        private ItemState _plusState;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var hit = OneCombinedItemViewInfo.HitTest(e.Location, this._infos, this.ClientSize);
            // The plus hover state is only stored here and shows the next time the control paints.
            this._plusState = hit.OverPlus ? ItemState.Hovered : ItemState.None;

            this._hitTestController.NotifyMouseMove(hit);
            this._dragAndDropController.NotifyMouseMove(e, hit);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this._hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            var currPos = this.GetXScrollPosition();
            // Wheel-up gives a positive Delta, so the strip scrolls toward its start by Delta
            // pixels, without animation and clamped at 0.
            this.SetXScrollPosition(currPos - e.Delta, false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var hit = OneCombinedItemViewInfo.HitTest(e.Location, this._infos, this.ClientSize);

            this._dragAndDropController.NotifyMouseDown(e, hit);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            var hit = OneCombinedItemViewInfo.HitTest(e.Location, this._infos, this.ClientSize);
            this._dragAndDropController.NotifyMouseUp(e, hit);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                // A left click takes focus, so the arrow, Home and End keys reach OnKeyDown.
                this.Select();
                this.Focus();
            }

            var hit = OneCombinedItemViewInfo.HitTest(e.Location, this._infos, this.ClientSize);

            this._hitTestController.NotifyMouseClick(hit, e.Button, e.Location);
            // The plus event fires only for left clicks, after the controller has processed the
            // same click.
            if (hit.OverPlus && e.Button == MouseButtons.Left)
            {
                this.PlusClick?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Keyboard

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // With zero or one item there is nowhere to move, so the keys stay unhandled.
            if (this.ItemCount <= 1)
            {
                return;
            }

            if (e.KeyCode == Keys.Left)
            {
                this._hitTestController.KeyboardGoLeft(this._infos);
                // Handled makes ProcessCmdKey report the key as consumed.
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Right)
            {
                this._hitTestController.KeyboardGoRight(this._infos);
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Home)
            {
                this._hitTestController.KeyboardGoFirst(this._infos);
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.End)
            {
                this._hitTestController.KeyboardGoLast(this._infos);
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Selects through the same path as the Home key and does nothing while there are no items.
        /// </summary>
        public void SelectFirst()
        {
            if (this._infos != null && this._infos.Length != 0)
            {
                this._hitTestController.KeyboardGoFirst(this._infos);
            }
        }

        /// <summary>
        /// Selects through the same path as the End key and does nothing while there are no items.
        /// </summary>
        public void SelectLast()
        {
            if (this._infos != null && this._infos.Length != 0)
            {
                this._hitTestController.KeyboardGoLast(this._infos);
            }
        }

        #region PInvokes and window messages
        private const int WMSetfocus = 0x0007; // WM_SETFOCUS
        #endregion

        public Rectangle GetPlusRect()
        {
            // Placed 8 pixels from the right edge, matching the trailing 8 in the AddItems width,
            // and centered vertically. For example, a height of 30 with a plus height of 16 gives
            // a top of 7.
            return new Rectangle(
                this.Width - 8 - ImageInfos.PlusWidth,
                (this.Height - ImageInfos.PlusHeight) / 2,
                ImageInfos.PlusWidth,
                ImageInfos.PlusHeight);
        }
    }
}
