/*
 * An owner-drawn, skinned header strip of selectable items in a fixed-height row. Callers pass
 * BaseHeaderItemInfo objects to SetItems or AddItem. Each one is wrapped in a
 * BackendHeaderItemWrapper that holds its index, state flags and measured text width. The wrapper
 * array is replaced, never edited in place, whenever items are added or removed. Mouse moves and
 * clicks are hit-tested against rectangles from OneHeaderItemViewInfo and passed to a
 * HitTestController, which also receives programmatic selections; its changing and changed
 * notifications come back out as this control's public events. Widths are recalculated on resize
 * and after every change in item count, before repainting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    public class MyGeneralChildTabHeaderControl: Control
    {
        public MyGeneralChildTabHeaderControl()
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            // These styles make the control fully owner-drawn and double-buffered, repainted on
            // every resize, focusable and clickable, with no double-click events.
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();
            Enabled = true;
            Visible = true;
            TabStop = true;
            // Default text handed to the item painter in OnPaint.
            EmptyText = "…";

            // The controller owns hover and selection tracking; its events go through the virtual
            // On… methods, so subclasses can intercept them before the public events fire.
            _hitTestController = new HitTestController(this);
            _hitTestController.SelectedLayoutChanging +=
                (_, args) => OnSelectedHeaderItemChanging(args);
            _hitTestController.SelectedLayoutChanged +=
                (_, args) => OnSelectedHeaderItemChanged(args);
        }

        private readonly HitTestController _hitTestController;

        protected virtual void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs args) {
            SelectedHeaderItemChanged?.Invoke(this, args);
        }

        protected virtual void OnSelectedHeaderItemChanging(SelectedHeaderItemChangingEventArgs args)
        {
            SelectedHeaderItemChanging?.Invoke(this, args);
        }

        /// <summary>
        /// subclasses may override it
        /// </summary>
        internal virtual DimensionInfos DimensionInfos
        {
            // Every height and size limit below follows OuterControlTotalHeight from these
            // metrics.
            get { return CommonDimensionInfosHelper.GetDefaultDimensionInfos(); }
        }

        /// <summary>
        /// subclasses may override it
        /// </summary>
        protected virtual IMyGeneralChildTabHeaderCoreControlAppearanceInfos AppearanceInfos
        {
            get { return ProducerSkinManager.Instance.CurrentSkin.GeneralChildTabHeaderCoreControlAppearanceInfos; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The height is forced to the metric height once a window handle exists.
            Height = DimensionInfos.OuterControlTotalHeight;
        }

        public override Size MaximumSize
        {
            // Pins the height to OuterControlTotalHeight and caps the width at 4096; the setter
            // ignores the assigned value and stores this same fixed size.
            get { return new Size(4096, DimensionInfos.OuterControlTotalHeight); }
            set { base.MaximumSize = new Size(4096, DimensionInfos.OuterControlTotalHeight); }
        }

        public override Size MinimumSize
        {
            // Same fixed height with a minimum width of 20; any assigned size is ignored.
            get { return new Size(20, DimensionInfos.OuterControlTotalHeight); }
            set { base.MinimumSize = new Size(20, DimensionInfos.OuterControlTotalHeight); }
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            // Text widths are measured again whenever the client area changes.
            recalcWidths();
        }

        public int ItemCount
        {
            // Zero before any items are set.
            get { return WrapperItems?.Length ?? 0; }
        }

        /// <summary>
        /// Null until SetItems or AddItem runs, then replaced by a new array on every add or
        /// removal, so a reference taken earlier keeps the old items.
        /// </summary>
        internal BackendHeaderItemWrapper[]? WrapperItems { get; private set; }

        [SuppressMessage("ReSharper", "ConvertIfStatementToNullCoalescingExpression")]
        public BaseHeaderItemInfo[]? GetItems()
        {
            BackendHeaderItemWrapper[]? infos = WrapperItems;
            // Returns null, not an empty array, when no items were ever set.
            return infos?.Select(i => i.UnderlyingInfo).ToArray();
        }

        public BaseHeaderItemInfo? GetSelectedHeaderItem()
        {
            // Expects items to have been set; returns the first wrapper carrying the Selected
            // flag, or null when none is selected.
            return WrapperItems!.
                FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
        }

        public int GetSelectedHeaderItemIndex()
        {
            // Returns -1 when no item carries the Selected flag.
            return WrapperItems!.
                FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.Index ?? -1;
        }

        public BaseHeaderItemInfo? GetHeaderItemAt(int index)
        {
            return index < 0 || index >= ItemCount ? null : WrapperItems![index].UnderlyingInfo;
        }

        /// <summary>
        /// Updates the header item at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="info">The new underlying data.</param>
        public void UpdateHeaderItemAt(int index, BaseHeaderItemInfo info)
        {
            // Casting to uint turns a negative index into a huge value, so one comparison rejects
            // both -1 and any index >= ItemCount, making the call a no-op.
            if ((uint)index >= (uint)ItemCount)
                return;
            WrapperItems![index].UnderlyingInfo = info;
            // Only this item's rectangle is invalidated, and Update paints it at once instead of
            // waiting for the next paint cycle.
            Invalidate(OneCombinedItemViewInfo.GetHitItemRect(WrapperItems,
                ClientSize.Width, WrapperItems[index], DimensionInfos));
            Update();
        }

        public void UpdateHeaderItem(BaseHeaderItemInfo info)
        {
            if (info == null)
                return;
            // Items are matched by reference, not by equality; when the object is not found, the
            // whole control is invalidated.
            BackendHeaderItemWrapper? layout = WrapperItems!.FirstOrDefault(i =>
                ReferenceEquals(i.UnderlyingInfo, info));
            if (layout == null)
            {
                Invalidate();
            }
            else
            {
                Invalidate(OneCombinedItemViewInfo.GetHitItemRect(WrapperItems!,
                    ClientSize.Width, layout, DimensionInfos));
            }
            Update();
        }

        public void DeleteItem(BaseHeaderItemInfo item)
        {
            if (item == null || WrapperItems == null)
                return;
            foreach (BackendHeaderItemWrapper info in WrapperItems)
            {
                // Matches by reference; each match is removed using its wrapper's Index.
                if (ReferenceEquals(info.UnderlyingInfo, item))
                    RemoveItemAt(info.Index);
            }
        }

        /// <summary>
        /// Removes the header item at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemoveItemAt(int index)
        {
            if ((uint)index >= (uint)ItemCount)
                return;
            // Removal, renumbering and reselection happen inside one ControlRedrawPauser scope;
            // the repaint comes after the scope ends.
            using (new ControlRedrawPauser(this))
            {
                List<BackendHeaderItemWrapper> x = WrapperItems!.ToList();
                x.RemoveAt(index);
                WrapperItems = x.ToArray();
                // Keeps each wrapper's Index equal to its array position, which
                // GetSelectedHeaderItemIndex and DeleteItem read.
                renumberInfos();
                _hitTestController.RemoveSelection();
                // Selects the neighbour before the removed item: removing index 2 of 4 selects
                // index 1, and removing index 0 selects the new first item, or passes a null
                // layout when the list is now empty.
                if (index > 0)
                    SelectItemAt(index - 1);
                else
                    SelectItemAt(0);
            }
            CheckRepositionRedrawChildAfterCountChange();
        }

        private void renumberInfos()
        {
            if (WrapperItems == null)
                return;

            for (int i = 0; i < WrapperItems.Length; i++)
                WrapperItems[i].Index = i;
        }

        public void SelectItemAt(int index)
        {
            // Clears Selected on every other item, then sends the choice to the controller as a
            // left click without a position, the same path a real click takes; an out-of-range
            // index passes a null layout.
            for (int i = 0; i < WrapperItems!.Length; i++)
            {
                if (i != index)
                    WrapperItems[i].State &= ~ItemState.Selected;
            }
            var result = new HitTestResult
            {
                Layout = index >= 0 && index < WrapperItems.Length
                    ? WrapperItems[index]
                    : null
            };
            _hitTestController.NotifyMouseClick(result, MouseButtons.Left, null);
        }

        public void SelectItemByTag(object tag)
        {
            // Finds the first item whose Tag is == tag; with no match, the selection stays as it
            // was.
            int index = -1;
            for (int i = 0; i < WrapperItems!.Length; i++)
            {
                if (WrapperItems[i].UnderlyingInfo.Tag == tag)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
                SelectItemAt(index);
        }

        public void AddItem(BaseHeaderItemInfo info)
        {
            // A new item goes at the end with the next index and no state, so adding an item does
            // not change the selection.
            var wrapper = new BackendHeaderItemWrapper
            {
                UnderlyingInfo = info,
                Index = WrapperItems?.Length ?? 0,
                State = ItemState.None,
            };
            List<BackendHeaderItemWrapper> x = WrapperItems?.ToList() ?? new List<BackendHeaderItemWrapper>();
            x.Add(wrapper);
            WrapperItems = x.ToArray();
            CheckRepositionRedrawChildAfterCountChange();
        }

        public void SetItems(BaseHeaderItemInfo[] infos, int initialIndex = 0)
        {
            // Replaces all items with fresh wrappers numbered from 0; an empty array leaves
            // WrapperItems empty rather than null.
            var headerItems = new List<BackendHeaderItemWrapper>();
            int index = 0;
            foreach (BaseHeaderItemInfo info in infos)
            {
                var wrapper = new BackendHeaderItemWrapper
                {
                    UnderlyingInfo = info,
                    Index = index,
                    State = ItemState.None,
                };
                headerItems.Add(wrapper);
                index++;
            }
            WrapperItems = headerItems.ToArray();
            CheckRepositionRedrawChildAfterCountChange();
            // Selection happens after layout and only for an in-range index; for example,
            // initialIndex -1 or 5 with three items leaves nothing selected.
            if (initialIndex >= 0 && initialIndex < headerItems.Count)
                SelectItemAt(initialIndex);
        }

        private void recalcWidths()
        {
            BackendHeaderItemWrapper[]? items = WrapperItems;
            if (items == null)
                return;
            // Caches each item's measured width on its wrapper, using MoreLinq's ForEach.
            items.ForEach(info => info.CoreTextWidth = OneHeaderItemViewInfo.CalcWidth(info));
        }

        private void CheckRepositionRedrawChildAfterCountChange()
        {
            // Widths must be current before the repaint; Invalidate(true) also invalidates child
            // controls, and Update paints synchronously.
            recalcWidths();
            Invalidate(true);
            Update();
        }

        public event EventHandler<SelectedHeaderItemChangingEventArgs>? SelectedHeaderItemChanging;
        public event EventHandler<SelectedHeaderItemChangedEventArgs>? SelectedHeaderItemChanged;
        public event EventHandler? NeedUpdateUI;

        /// <summary>
        /// Lets internal code ask owners to refresh their UI through the NeedUpdateUI event.
        /// </summary>
        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (DesignModeHelper.IsDesignMode)
                return;
            // On every move, the wrapper under the cursor, or a null layout when the cursor is
            // over no item, is handed to the controller.
            HitTestResult result = OneCombinedItemViewInfo.HitTest(
                e.Location, WrapperItems!, ClientSize, DimensionInfos);
            _hitTestController.NotifyMouseMove(result);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (DesignModeHelper.IsDesignMode)
                return;
            _hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (DesignModeHelper.IsDesignMode)
                return;
            if (e.Button == MouseButtons.Left)
            {
                // wichtig, damit Controls, die Expanded-Escaping sind, auch innerhalb dieser anderen Controls den Escape-Druck
                // mitbekommen. Beispiel: SimpleEntryListControl, kurz nachdem ein Eintrag ausgewählt wurde, wird
                // an diiesem Control das Select gemacht.
                Select();
                // genauso wichtig, sonst bleibt der Focus irgendwo. Vorher von mb.CurrentChanged gesetzt. Beispiel:
                // von Images.frmOverview aus eine Datei kopieren. Danach dort Escape drücken - beim alten dlg ging
                // dabei dann auch das Dlg zu; vermutlich wegen falschem Focus.
                Focus();
            }
            // Every button reaches the controller with its location, while focus is taken only for
            // the left button.
            HitTestResult result = OneCombinedItemViewInfo.HitTest(
                e.Location, WrapperItems!, ClientSize, DimensionInfos);
            _hitTestController.NotifyMouseClick(result, e.Button, e.Location);
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);
            if (DesignModeHelper.IsDesignMode)
                return;
            // Fills only the clip rectangle, using the background color of the main-form tabs from
            // the current skin.
            args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(
                ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor),
                args.ClipRectangle);
        }

        public string EmptyText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Nothing beyond the background is painted while WrapperItems is null; with items, the
            // shared parts are drawn first and then each item in its own rectangle.
            if (!DesignModeHelper.IsDesignMode && WrapperItems != null)
            {
                OneHeaderItemPainter.PaintGlobal(e.Graphics,
                    ClientRectangle, DimensionInfos, AppearanceInfos);
                foreach (BackendHeaderItemWrapper info in WrapperItems)
                {
                    Rectangle rect = OneHeaderItemViewInfo.CalcDrawRectangle(
                        WrapperItems, ClientSize.Width, info, DimensionInfos);
                    OneHeaderItemPainter.Paint(e.Graphics, info, rect, EmptyText, DimensionInfos);
                }
            }
            // The designer shows a dark placeholder instead.
            if (DesignModeHelper.IsDesignMode)
                e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, ClientRectangle);
        }
    }
}
