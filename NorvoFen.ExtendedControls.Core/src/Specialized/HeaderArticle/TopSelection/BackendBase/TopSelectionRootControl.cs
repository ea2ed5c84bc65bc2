/*
 * A Windows Forms control that draws a horizontal row of header items followed by a plus button,
 * keeps the items as an array of wrappers, and sets its own width from the item count. Mouse, drag
 * and keyboard input is hit-tested with OneCombinedItemViewInfo.HitTest and passed to a
 * HitTestController, which handles selection and right clicks and whose events are raised again
 * with this control as sender, and to a DragAndDropController, which reorders items. Each
 * wrapper's Index must equal its position in the array, since painting, hit testing and
 * invalidation rectangles are all computed from it. Adding, removing and scrolling cast Parent to
 * CombinedTopSelectionSelectionControl or MyScrollableControl, so the control only works inside
 * such a parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using Transitions;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase;

public class TopSelectionRootControl : Control
{
    private readonly HitTestController _hitTestController;
    private readonly DragAndDropController _dragAndDropController;

    /// <summary>
    /// Item wrappers in display order; null until AddItems or AddItem first runs, which is why most
    /// readers use null-conditional access or ItemCount.
    /// </summary>
    private BackendHeaderItemWrapper[] _infos;

    /// <summary>
    /// Hover state of the plus button, recomputed on every mouse move and passed to PlusPainter
    /// when the plus area is painted.
    /// </summary>
    private ItemState _plusState;
    private readonly MyToolTipController _toolTip;
    /// <summary>
    /// True while the plus tooltip and hand cursor are shown; checkUnhover clears it, so the
    /// tooltip is shown once per entry into the plus area rather than on every move.
    /// </summary>
    private bool _hoverAdd;

    public event EventHandler PlusClick;
    public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;
    public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;
    public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;

    #region Construction

    public TopSelectionRootControl()
    {
        // In design mode none of the styles, the tooltip or the controllers are set up, so the
        // controllers stay null there.
        if (!DesignModeHelper.IsDesignMode)
        {
            DoubleBuffered = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // With StandardDoubleClick off, a quick second click is delivered as another click, so
            // fast clicking keeps changing the selection instead of raising DoubleClick.
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.StandardClick, true);

            Enabled = true;
            Visible = true;

            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;

            // Applies the SetStyle changes above to the already created control.
            UpdateStyles();

            _toolTip = new MyToolTipController();
            // The tooltip is only shown when this text is not empty, see OnMouseMove.
            AddIconToolTipText = Properties.Resources.SR_New;
            EmptyText = "…";

            _dragAndDropController = new DragAndDropController(this);
            _hitTestController = new HitTestController(this);

            // The lambdas forward the controller's arguments unchanged but replace the sender with
            // this control.
            _hitTestController.SelectedLayoutChanging += (_, args) => SelectedHeaderItemChanging?.Invoke(this, args);
            _hitTestController.RightClickOnItem += (_, args) => RightClickOnItem?.Invoke(this, args);
            _hitTestController.SelectedLayoutChanged += (_, args) => SelectedHeaderItemChanged?.Invoke(this, args);
        }
    }

    #endregion

    #region Intercept special stuff

    /// <summary>
    /// WM_SETFOCUS (the constant at the end of the class) is answered by selecting the control and
    /// returning zero instead of being passed to base.WndProc; every other message goes to the
    /// base.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            case WMSetfocus:
                Select();
                m.Result = IntPtr.Zero;
                break;
            default:
                base.WndProc(ref m);
                break;
        }
    }

    protected string AddIconToolTipText { get; set; }

    public event EventHandler NeedUpdateUI;

    /// <summary>
    /// Internal so that other classes of the assembly can ask the host to refresh its surrounding
    /// UI through the public NeedUpdateUI event.
    /// </summary>
    internal void NotifyNeedUpdateUI()
    {
        NeedUpdateUI?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Arrow, Home and End keys are command keys that would otherwise be used for focus navigation;
    /// running OnKeyDown here first lets it mark them handled, and a handled key is consumed by
    /// returning true.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        var keyArgs = new KeyEventArgs(keyData);
        OnKeyDown(keyArgs);
        return keyArgs.Handled || base.ProcessCmdKey(ref msg, keyData);
    }

    #endregion

    #region Public additional interface

    public int ItemCount => _infos?.Length ?? 0;

    /// <summary>
    /// Returns null, not an empty array, before any item has been added.
    /// </summary>
    public BaseHeaderItemInfo[] GetItems()
    {
        return _infos?.Select(i => i.UnderlyingInfo).ToArray();
    }

    /// <summary>
    /// The first wrapper carrying the Selected flag decides; null when none is selected or no items
    /// exist.
    /// </summary>
    public BaseHeaderItemInfo GetSelectedHeaderItem()
    {
        return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
    }

    public int GetSelectedHeaderItemIndex()
    {
        return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.Index ?? -1;
    }

    public BaseHeaderItemInfo GetHeaderItemAt(int index)
    {
        // ItemCount is 0 while _infos is null, so this check also covers the case of no items.
        if (index is < 0 || index >= ItemCount)
        {
            return null;
        }

        return _infos[index].UnderlyingInfo;
    }

    /// <summary>
    /// Replaces the info of an existing wrapper and repaints only that item's rectangle at once,
    /// since Update forces the pending invalidation to be painted now; indexes outside the range
    /// are ignored.
    /// </summary>
    public void UpdateHeaderItemAt(int index, BaseHeaderItemInfo info)
    {
        if (index >= 0 && index < ItemCount)
        {
            _infos[index].UnderlyingInfo = info;
                
            Invalidate(OneCombinedItemViewInfo.GetHitItemRect(_infos[index]));
            Update();
        }
    }

    public void UpdateHeaderItem(BaseHeaderItemInfo info)
    {
        if (info != null)
        {
            // Matched by reference; when the info is not found the whole control is invalidated
            // instead of one item rectangle.
            BackendHeaderItemWrapper foundItem = _infos.FirstOrDefault(i => i.UnderlyingInfo == info);
            if (foundItem == null)
            {
                Invalidate();
            }
            else
            {
                Invalidate(OneCombinedItemViewInfo.GetHitItemRect(foundItem));
            }
            Update();
        }
    }

    /// <summary>
    /// Removes each wrapper whose info is this same reference through RemoveItemAt, so width,
    /// selection and the parent layout are updated as for a removal by index.
    /// </summary>
    public void DeleteItem(BaseHeaderItemInfo item)
    {
        if (item != null && _infos != null)
        {
            foreach (BackendHeaderItemWrapper foundLayout in _infos)
            {
                if (foundLayout.UnderlyingInfo == item)
                {
                    RemoveItemAt(foundLayout.Index);
                }
            }
        }
    }

    /// <summary>
    /// Removes one item, shrinks the width, moves the selection to a neighbour and then asks the
    /// parent to reposition; indexes outside the range do nothing.
    /// </summary>
    public void RemoveItemAt(int index)
    {
        if (index >= 0 && index < ItemCount)
        {
            using (new ControlRedrawPauser(this))
            {
                List<BackendHeaderItemWrapper> newInfos = _infos.ToList();
                newInfos.RemoveAt(index);
                _infos = newInfos.ToArray();

                // Restores the rule that Index equals array position for all items after the
                // removed one.
                renumberInfos();

                // Each item takes one block width plus a one-pixel gap to its neighbour: going
                // from 3 items to 2 shrinks the width by block width + 1, going from 1 to 0 only
                // by the block width because no gap is left.
                Width -= DimensionInfos.OneLayoutBlockWidth;

                if (_infos.Length > 0)
                {
                    Width -= 1;
                }

                // The selection is cleared first so that selecting the neighbour raises the
                // changing and changed events as a new selection.
                _hitTestController.RemoveSelection();

                // The item left of the removed one is selected; when index 0 was removed the new
                // first item is selected, and SelectFirst does nothing if the row is now empty.
                if (index > 0)
                {
                    SelectItemAt(index - 1);
                }
                else
                {
                    SelectFirst();
                }
            }

            ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
        }
    }

    private void renumberInfos()
    {
        if (_infos != null)
        {
            for (int i = 0; i < _infos.Length; i++)
            {
                _infos[i].Index = i;
            }
        }
    }

    public void RemoveSelection()
    {
        _hitTestController.RemoveSelection();
    }

    /// <summary>
    /// Selection is routed through the HitTestController as a simulated left click, so the changing
    /// and changed events fire exactly as for a mouse click; _infos must already exist because the
    /// loop reads it without a null check.
    /// </summary>
    public void SelectItemAt(int index)
    {
        // 1) deselect all first

        for (int i = 0; i < _infos.Length; i++)
        {
            if (i != index)
            {
                _infos[i].State &= ~ItemState.Selected;
            }
        }

        // 2) then select the actual one

        HitTestResult hitResult = new()
        {
            Layout = index >= 0 && index < _infos.Length ? _infos[index] : null
        };
        // An out-of-range index yields a result whose Layout is null; the location is null because
        // no real mouse position exists.
        _hitTestController.NotifyMouseClick(hitResult, MouseButtons.Left, null);
    }

    /// <summary>
    /// The first call, when _infos is still null, goes through AddItems, which sets the full width
    /// including margins and the plus button; later calls only add the new item's share.
    /// </summary>
    public void AddItem(BaseHeaderItemInfo info)
    {
        if (_infos == null)
        {
            AddItems(new[] { info });
            return;
        }

        // A block width plus a one-pixel gap, except that no gap is added when the row was empty.
        Width += DimensionInfos.OneLayoutBlockWidth + (_infos.Length == 0 ? 0 : 1);

        // Index equals the old length, so the new item is appended at the end and the Index rule
        // holds without renumbering.
        BackendHeaderItemWrapper newInfo = new()
        {
            UnderlyingInfo = info,
            Index = _infos.Length,
            State = ItemState.None,
            Tag = null
        };

        List<BackendHeaderItemWrapper> tmp = _infos.ToList();
        tmp.Add(newInfo);
        _infos = tmp.ToArray();

        ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
    }

    /// <summary>
    /// Replaces all items and sets the width from scratch: for 3 items it is 3 block widths, 2
    /// one-pixel gaps, the 8 pixel left margin that HitTestHelper also uses, 7 more pixels, and
    /// PlusWidth + 8, which matches GetPlusRect placing the plus PlusWidth + 8 pixels from the
    /// right edge.
    /// </summary>
    public void AddItems(BaseHeaderItemInfo[] infos)
    {
        Width = ((infos.Length * DimensionInfos.OneLayoutBlockWidth) +
                 (infos.Length - 1) + 
                 8 + 7 +
                 ImageInfos.PlusWidth + 8);

        List<BackendHeaderItemWrapper> tmp = new();

        int idx = 0;
        foreach (BaseHeaderItemInfo info in infos)
        {
            // Every new wrapper starts with ItemState.None, so after this call no item is
            // selected.
            BackendHeaderItemWrapper newInfo = new()
            {
                UnderlyingInfo = info,
                Index = idx,
                State = ItemState.None,
                Tag = null
            };
            tmp.Add(newInfo);
            idx++;
        }

        _infos = tmp.ToArray();

        ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
    }
    #endregion

    #region Drawing

    protected override void OnPaintBackground(PaintEventArgs args)
    {
        base.OnPaintBackground(args);
            
        if (!DesignModeHelper.IsDesignMode)
        {
            // The clip area is filled with the current skin's back color after the base
            // background.
            Brush backColorBrush = ProducerSkinManager.Instance.GetUntranslatedBrush(
                ProducerSkinManager.Instance.
                    CurrentSkin.TextTabsImageEditingDimensions.BackColor);

            args.Graphics.FillRectangle(backColorBrush, args.ClipRectangle);
        }
    }

    public string EmptyText { get; set; }

    /// <summary>
    /// Paints in three layers: the items touched by the clip rectangle, then the plus button if its
    /// rectangle is touched, then the drag indicator on top.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        if (!DesignModeHelper.IsDesignMode)
        {
            Rectangle cr = adjustClipRectangle(e.ClipRectangle);
            IEnumerable<int> itemIndexes = HitTestHelper.GetCombinedItemIndexesInRect(cr, ItemCount);

            foreach (int foundHeaderIndex in itemIndexes)
            {
                if (_infos?.Length > 0)
                {
                    if (foundHeaderIndex < _infos.Length)
                    {
                        BackendHeaderItemWrapper foundInfo = _infos[foundHeaderIndex];

                        // Each item is drawn at the x position HitTestHelper computes from its
                        // index, which is why Index must match the array position.
                        OneHeaderItemPainter.Paint(e.Graphics, foundInfo,
                            HitTestHelper.GetCombinedItemStartX(foundHeaderIndex), EmptyText);
                    }
                }
            }

            Rectangle plusRect = GetPlusRect();

            if (cr.IntersectsWith(plusRect))
            {
                PlusPainter.Paint(e.Graphics, _plusState, plusRect.Left, Height);
            }

            // ShowIndicatorBesideItem is read without a null check; the DragAndDropController sets
            // it together with DragIndicatorVisible.
            if (_dragAndDropController.DragIndicatorInformation.DragIndicatorVisible)
            {
                int xPos = HitTestHelper.GetCombinedItemStartX(_dragAndDropController.DragIndicatorInformation.ShowIndicatorBesideItem.Index);

                // Front draws 2 pixels left of the item's start, inside the gap before it; Tail
                // draws at start + block width - 1, the item's last column: for index 1 with a
                // block width of 100 that is x = 107 or x = 208.
                if (_dragAndDropController.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.Front)
                {
                    xPos -= 2;
                }
                else
                {
                    xPos += DimensionInfos.OneLayoutBlockWidth - 1;
                }

                DragIndicatorPainter.Paint(e.Graphics, xPos, Height);
            }
        }
    }

    private Rectangle adjustClipRectangle(Rectangle clipRectangle)
    {
        return clipRectangle;
    }

    #endregion

    #region Scroll Position Interface - 4 Parent

    /// <summary>
    /// The scroll offset lives in the parent, which must be a MyScrollableControl.
    /// </summary>
    public int GetXScrollPosition() =>
        ((MyScrollableControl)Parent).AutoScrollPositionX;

    /// <summary>
    /// Animated scrolling lets the Transitions library move the parent's AutoScrollPositionX to
    /// posX over 150 milliseconds with acceleration; only the immediate path clamps negative
    /// positions to 0.
    /// </summary>
    public void SetXScrollPosition(int posX, bool animate = true)
    {
        if (animate)
        {
            Transition t = new Transition(new TransitionType_Acceleration(150));
            t.add(Parent, nameof(MyScrollableControl.AutoScrollPositionX), posX);
            t.run();
        }
        else
        {
            ((MyScrollableControl)Parent).AutoScrollPositionX = posX <= 0 ? 0 : posX;
        }
    }

    #endregion

    #region D'n'd Handling
    public event EventHandler DropOccurred;

    private void notifyDropOccurred()
    {
        DropOccurred?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The drop point arrives in screen coordinates and is converted before hit testing; the
    /// controller may replace _infos through the ref argument with a reordered array, and
    /// DropOccurred is raised whether or not anything moved.
    /// </summary>
    protected override void OnDragDrop(DragEventArgs e)
    {
        base.OnDragDrop(e);
        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(
            PointToClient(new Point(e.X, e.Y)), _infos, ClientSize);
        _dragAndDropController.NotifyDragDrop(e, hitResult, ref _infos);

        notifyDropOccurred();
    }

    protected override void OnDragEnter(DragEventArgs e)
    {
        base.OnDragEnter(e);
        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(
            PointToClient(new Point(e.X, e.Y)), _infos, ClientSize);
        _dragAndDropController.NotifyDragEnter(e, hitResult);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(
            PointToClient(new Point(e.X, e.Y)), _infos, ClientSize);
        _dragAndDropController.NotifyDragOver(e, hitResult);
    }

    protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
    {
        base.OnGiveFeedback(e);
        // Lets the controller pick the drag cursor from the effect chosen during drag over.
        _dragAndDropController.NotifyGiveFeedback(e);
    }

    protected override void OnDragLeave(EventArgs e)
    {
        base.OnDragLeave(e);
        _dragAndDropController.NotifyDragLeave();
    }
    #endregion

    #region Mouse intercept

    /// <summary>
    /// Updates the plus hover state and tooltip first, then passes the same hit result to both
    /// controllers so hover tracking and drag arming see the pointer at the same place.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize);

        _plusState = hitResult.OverPlus ? ItemState.Hover : ItemState.None;
        if (hitResult.OverPlus && !_hoverAdd)
        {
            // With empty tooltip text the hand cursor is not set and _hoverAdd stays false, so
            // checkUnhover has nothing to undo.
            if (!string.IsNullOrEmpty(AddIconToolTipText))
            {
                _toolTip.ShowHint(AddIconToolTipText, calcToolTipLocation(e.Location));
                Cursor = Cursors.Hand;
                _hoverAdd = true;
                Refresh();
            }
        }
            
        // Hides the tooltip again once the pointer has left the plus area.
        checkUnhover(false);            

        _hitTestController.NotifyMouseMove(hitResult);
        _dragAndDropController.NotifyMouseMove(e, hitResult);
    }

    /// <summary>
    /// Hit-tests the current pointer position instead of an event location, so it can be used where
    /// no mouse arguments are at hand.
    /// </summary>
    private bool isMouseOverAdd()
    {
        return OneCombinedItemViewInfo.HitTest(
            PointToClient(MousePosition), _infos, ClientSize).OverPlus;
    }

    /// <summary>
    /// The non-short-circuit | evaluates both sides; with force true the tooltip is hidden and the
    /// cursor reset even while the pointer is still over the plus button.
    /// </summary>
    private void checkUnhover(bool force = false)
    {
        if (_hoverAdd | force)
        {
            if (!isMouseOverAdd() | force)
            {
                _hoverAdd = false;
                _toolTip.HideHint();
                Refresh();
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// The tooltip needs screen coordinates, while mouse events give client coordinates.
    /// </summary>
    private Point calcToolTipLocation(Point location)
    {
        return PointToScreen(location);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);

        checkUnhover(false);
        _hitTestController.NotifyMouseLeave();
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);

        // A wheel notch away from the user usually reports Delta 120, which moves the scroll
        // position 120 pixels to the left, without animation.
        SetXScrollPosition(GetXScrollPosition() - e.Delta, animate: false);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(
            e.Location, _infos, ClientSize);

        _dragAndDropController.NotifyMouseDown(e, hitResult);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(
            e.Location, _infos, ClientSize);

        _dragAndDropController.NotifyMouseUp(e, hitResult);
    }

    /// <summary>
    /// A left click takes focus first so that arrow, Home and End keys work afterwards; the
    /// controller then sees the click, and a left click on the plus button also hides the tooltip
    /// and raises PlusClick.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);

        if (e.Button == MouseButtons.Left)
        {
            Select();
            Focus();
        }

        HitTestResult hitResult = OneCombinedItemViewInfo.HitTest(
            e.Location, _infos, ClientSize);

        _hitTestController.NotifyMouseClick(hitResult, e.Button, e.Location);

        if (hitResult.OverPlus && e.Button == MouseButtons.Left)
        {
            checkUnhover(true);
            PlusClick?.Invoke(this, EventArgs.Empty);
        }
    }
    #endregion

    #region keyboard

    /// <summary>
    /// Navigation keys are only handled with more than one item; marking them handled makes
    /// ProcessCmdKey consume them.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        if (_infos?.Length > 1)
        {
            if (e.KeyCode == Keys.Left)
            {
                _hitTestController.KeyboardGoLeft(_infos);
                e.Handled = true;
            }
            else
            if (e.KeyCode == Keys.Right)
            {
                _hitTestController.KeyboardGoRight(_infos);
                e.Handled = true;
            }
            else
            if (e.KeyCode == Keys.Home)
            {
                _hitTestController.KeyboardGoFirst(_infos);
                e.Handled = true;
            }
            else
            if (e.KeyCode == Keys.End)
            {
                _hitTestController.KeyboardGoLast(_infos);
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Uses the controller's keyboard helper so that selecting the first item raises the same
    /// events as pressing Home.
    /// </summary>
    public void SelectFirst()
    {
        if (_infos?.Length > 0)
        {
            _hitTestController.KeyboardGoFirst(_infos);
        }
    }

    public void SelectLast()
    {
        if (_infos?.Length > 0)
        {
            _hitTestController.KeyboardGoLast(_infos);
        }
    }
    #endregion

    /// <summary>
    /// Right-aligned with an 8 pixel margin and centred vertically: with Height 40 and a PlusHeight
    /// of 16 the top is 12; OneCombinedItemViewInfo.HitTest builds the same rectangle from the
    /// client size.
    /// </summary>
    public Rectangle GetPlusRect()
    {
        return new Rectangle(
            Width - 8 - ImageInfos.PlusWidth, (Height - ImageInfos.PlusHeight) / 2,
            ImageInfos.PlusWidth, ImageInfos.PlusHeight);

    }

    private const int WMSetfocus = 7;
}
/// <summary>
/// Helpers that let keyboard navigation find a starting item and turn an index into a hit result.
/// </summary>
internal static class SelectionHelper
{
    /// <summary>
    /// Returns the Index of the first selected item; with none selected it returns 0 for a
    /// non-empty array and -1 for an empty one, so a caller always gets a usable start index when
    /// items exist.
    /// </summary>
    public static int GetSelectedLayoutIndex(BackendHeaderItemWrapper[] infos)
    {
        foreach (BackendHeaderItemWrapper info in infos)
        {
            if (info.State.HasFlag(ItemState.Selected))
            {
                return info.Index;
            }
        }

        return infos.Length == 0 ? -1 : 0;
    }

    /// <summary>
    /// Builds a hit result naming infos[index] with OverPlus false; an index outside the array
    /// throws IndexOutOfRangeException.
    /// </summary>
    public static HitTestResult MakeHiInfoForIndex(int index, BackendHeaderItemWrapper[] infos)
    {
        return new HitTestResult
        {
                Layout = infos[index]
        };
    }
}
