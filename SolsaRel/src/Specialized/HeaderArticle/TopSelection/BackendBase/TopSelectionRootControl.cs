/*
 * Keeps the header items as an array of wrappers, each holding the item, its position index and a
 * set of state flags. Mouse, keyboard and drag events are hit-tested against that array. The
 * results go to a hit-test controller, which handles selection, hover and right-click, and to a
 * drag-and-drop controller, which receives the array by reference so a drop can replace it. The
 * control's width grows and shrinks with the item count, and after every count change the parent
 * container is told to reposition and redraw. Scrolling moves the parent's horizontal scroll
 * position.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transitions;
using EltaTor.Common.MiscHelpers;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendPainters;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;
using SolsaRel.General;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase
{
  public class TopSelectionRootControl : Control
  {
    #region Variables

    private readonly HitTestController _hitTestController;
    private readonly DragAndDropController _dragAndDropController;
    /// <summary>
    /// Null until AddItems runs. Several members use it without a null check, so AddItems must come
    /// first. Each wrapper's Index must equal its array position.
    /// </summary>
    private BackendHeaderItemWrapper[] _infos;
    /// <summary>
    /// Hover state of the plus button, set on mouse move and read when painting.
    /// </summary>
    private ItemState _plusState;
    /// <summary>
    /// The Windows WM_SETFOCUS message id.
    /// </summary>
    private const int WMSetfocus = 0x0007;

    #endregion

    #region Events

    public event EventHandler PlusClick;

    public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

    public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;

    public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;

    #endregion

    #region Constructor

    /// <summary>
    /// In design mode nothing is set up: the controllers stay null and none of the events are ever
    /// raised. Otherwise the control paints itself double-buffered and can take keyboard focus as a
    /// tab stop.
    /// </summary>
    public TopSelectionRootControl()
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        DoubleBuffered = true;
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.StandardDoubleClick, false);
        SetStyle(ControlStyles.StandardClick, true);
        Enabled = true;
        Visible = true;
        SetStyle(ControlStyles.Selectable, true);
        TabStop = true;
        UpdateStyles();

        EmptyText = "…";

        _dragAndDropController = new DragAndDropController(this);

        _hitTestController = new HitTestController(this);

        // These handlers re-raise the controller's events with this control as sender, so
        // subscribers never see the controller.
        _hitTestController.SelectedLayoutChanging +=
          (sender, args) => SelectedHeaderItemChanging?.Invoke(this, args);

        _hitTestController.RightClickOnItem += (sender, args) => RightClickOnItem?.Invoke(this, args);

        _hitTestController.SelectedLayoutChanged +=
          (sender, args) => SelectedHeaderItemChanged?.Invoke(this, args);
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// On WM_SETFOCUS the control calls Select and answers the message itself with a zero result
    /// instead of passing it to default processing.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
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

    #region NeedUpdateUI

    public event EventHandler NeedUpdateUI;

    internal void NotifyNeedUpdateUI()
    {
      NeedUpdateUI?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region ProcessCmdKey

    /// <summary>
    /// Every command key is sent to OnKeyDown first, so arrow, Home and End reach the item
    /// navigation there. A key handled there is reported as processed; otherwise the base method
    /// runs and its result is returned.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      var keyArgs = new KeyEventArgs(keyData);
      OnKeyDown(keyArgs);
      return keyArgs.Handled || base.ProcessCmdKey(ref msg, keyData);
    }

    #endregion

    #region Item Management

    /// <summary>
    /// Zero while no items have been set.
    /// </summary>
    public int ItemCount => _infos?.Length ?? 0;

    [CanBeNull]
    public BaseHeaderItemInfo[] GetItems()
    {
      // Returns null, not an empty array, before AddItems has run.
      return _infos?.Select(i => i.UnderlyingInfo).ToArray();
    }

    public BaseHeaderItemInfo GetSelectedHeaderItem()
    {
      // The first wrapper carrying the Selected flag. Null when nothing is selected.
      return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
    }

    public int GetSelectedHeaderItemIndex()
    {
      // -1 when no item carries the Selected flag.
      return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.Index ?? -1;
    }

    [CanBeNull]
    public BaseHeaderItemInfo GetHeaderItemAt(int index)
    {
      if (index < 0 || index >= ItemCount) return null;

      return _infos[index].UnderlyingInfo;
    }

    /// <summary>
    /// Replaces the item in place, then repaints only that item's rectangle at once through Update.
    /// Out-of-range indexes are ignored.
    /// </summary>
    public void UpdateHeaderItemAt(int index, BaseHeaderItemInfo info)
    {
      if (index < 0 || index >= ItemCount) return;

      _infos[index].UnderlyingInfo = info;
      Invalidate(OneCombinedItemViewInfo.GetHitItemRect(_infos[index]));
      Update();
    }

    public void UpdateHeaderItem(BaseHeaderItemInfo info)
    {
      if (info == null) return;

      // Matches by reference. An unknown item repaints the whole control instead of one rectangle.
      var wrapper = _infos.FirstOrDefault(i => i.UnderlyingInfo == info);
      if (wrapper == null)
      {
        Invalidate();
      }
      else
      {
        Invalidate(OneCombinedItemViewInfo.GetHitItemRect(wrapper));
      }
      Update();
    }

    public void DeleteItem(BaseHeaderItemInfo item)
    {
      if (item == null) return;

      if (_infos == null) return;

      // RemoveItemAt assigns a new array, but this loop keeps walking the array it started with.
      foreach (var info in _infos)
      {
        if (info.UnderlyingInfo == item)
        {
          RemoveItemAt(info.Index);
        }
      }
    }

    /// <summary>
    /// Rebuilds the array without the item, renumbers the rest, shrinks the width and moves the
    /// selection to a neighbour, all with redrawing paused. Width example: going from 3 items to 2
    /// removes one block plus the 1-pixel gap; going from 1 to 0 removes only the block. The parent
    /// is notified after the pauser is disposed.
    /// </summary>
    public void RemoveItemAt(int index)
    {
      if (index < 0 || index >= ItemCount) return;

      using (new ControlRedrawPauser(this, true))
      {
        var list = _infos.ToList();
        list.RemoveAt(index);
        _infos = list.ToArray();

        // Brings each Index back in line with its position; RemoveItemAt and the drag indicator
        // look items up by Index.
        renumberInfos();

        Width -= DimensionInfos.OneLayoutBlockWidth;
        if (_infos.Length != 0)
        {
          Width -= 1; //Einfügebreite
        }

        _hitTestController.RemoveSelection();
        // Selects the item left of the removed one, or the new first item when index 0 was
        // removed.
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

    private void renumberInfos()
    {
      if (_infos != null)
      {
        for (var i = 0; i < _infos.Length; i++)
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
    /// Clears Selected on every other item, then feeds the controller a synthetic left click
    /// without a location. The selection therefore takes the same path as a mouse click. An
    /// out-of-range index gives a result with no layout.
    /// </summary>
    public void SelectItemAt(int index)
    {
      for (var i = 0; i < _infos.Length; i++)
      {
        if (i != index)
        {
          _infos[i].State &= ~ItemState.Selected;
        }
      }

      var result = new HitTestResult
      {
        Layout = index >= 0 && index < _infos.Length ? _infos[index] : null
      };

      _hitTestController.NotifyMouseClick(result, MouseButtons.Left, null);
    }

    /// <summary>
    /// Mirrors RemoveItemAt: the width grows by one block, plus a 1-pixel gap when items already
    /// exist. The new wrapper is appended unselected, with Index equal to the old length.
    /// </summary>
    public void AddItem(BaseHeaderItemInfo info)
    {
      if (_infos == null)
      {
        AddItems(new[] { info });
        return;
      }

      Width = Width + DimensionInfos.OneLayoutBlockWidth;
      if (_infos.Length != 0)
      {
        Width += 1; //Einfügbbreite
      }

      var wrapper = new BackendHeaderItemWrapper
      {
        UnderlyingInfo = info,
        Index = _infos.Length,
        State = ItemState.None,
        Tag = null
      };

      var list = _infos.ToList();
      list.Add(wrapper);
      _infos = list.ToArray();

      ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
    }

    public void AddItems(BaseHeaderItemInfo[] infos)
    {
      // Holds n blocks, n-1 gaps, 8+7 pixels, the plus button and a trailing 8 pixels, which
      // GetPlusRect also uses. For 3 items that is 3 blocks + 2 + 15 + PlusWidth + 8. An empty
      // array gives -1 for the gaps.
      Width = infos.Length * DimensionInfos.OneLayoutBlockWidth + (infos.Length - 1) + 8 + 7 + ImageInfos.PlusWidth + 8;

      // Replaces all items with unselected wrappers indexed from 0.
      var list = new List<BackendHeaderItemWrapper>();
      var index = 0;
      foreach (var info in infos)
      {
        var wrapper = new BackendHeaderItemWrapper
        {
          UnderlyingInfo = info,
          Index = index,
          State = ItemState.None,
          Tag = null
        };
        list.Add(wrapper);
        index++;
      }
      _infos = list.ToArray();
      ((CombinedTopSelectionSelectionControl) Parent).CheckRepositionRedrawChildAfterCountChange();
    }

    #endregion

    #region Redraw - Paint

    /// <summary>
    /// Outside design mode, fills the damaged area with the skin's background colour.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs args)
    {
      base.OnPaintBackground(args);
      if (!DesignModeHelper.IsDesignMode)
      {
        args.Graphics.FillRectangle(
          SkinHelper.GetUntranslatedBrush(SkinHelper.TextTabsImageEditingDimensions.BackColor), args.ClipRectangle);
      }
    }

    /// <summary>
    /// Text für leere Header-Item-Infos
    /// </summary>
    public string EmptyText { get; set; }

    /// <summary>
    /// Paints only the items whose slots intersect the clip rectangle, skipping indexes beyond the
    /// array. The plus button and the drag indicator are drawn on top.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (!DesignModeHelper.IsDesignMode)
      {
        var clipRect = adjustClipRectangle(e.ClipRectangle);
        var indices = HitTestHelper.GetCombinedItemIndexesInRect(clipRect, ItemCount);
        foreach (var index in indices)
        {
          if (_infos == null || _infos.Length == 0 || index >= _infos.Length) continue;

          var info = _infos[index];
          OneHeaderItemPainter.Paint(e.Graphics, info, HitTestHelper.GetCombinedItemStartX(index), EmptyText);
        }

        var plusRect = GetPlusRect();
        if (clipRect.IntersectsWith(plusRect))
        {
          PlusPainter.Paint(e.Graphics, _plusState, plusRect.Left, Height);
        }

        if (_dragAndDropController.DragIndicatorInformation.DragIndicatorVisible)
        {
          // The indicator sits 2 pixels before the item's start for a left drop, or on the block's
          // last pixel for a right drop.
          var x = HitTestHelper.GetCombinedItemStartX(_dragAndDropController.DragIndicatorInformation
            .ShowIndicatorBesideItem.Index);
          if (_dragAndDropController.DragIndicatorInformation.IndicatorLocation == DragIndicatorLocation.LeftOfItem)
          {
            x -= 2;
          }
          else
          {
            x += DimensionInfos.OneLayoutBlockWidth - 1;
          }
          DragIndicatorPainter.Paint(e.Graphics, x, Height);
        }
      }
    }

    private Rectangle adjustClipRectangle(Rectangle clipRectangle)
    {
      return clipRectangle;
    }

    #endregion

    /// <summary>
    /// Parent must be a MyScrollableControl.
    /// </summary>
    public int GetXScrollPosition()
    {
      return ((MyScrollableControl) Parent).AutoScrollPositionX;
    }

    /// <summary>
    /// The animated path animates the parent's AutoScrollPositionX property through a transition,
    /// with the 150 value passed as the acceleration time. The direct path sets the property and
    /// turns negative positions into 0.
    /// </summary>
    public void SetXScrollPosition(int posX, bool animate = true)
    {
      if (animate)
      {
        var transition = new Transition(new TransitionType_Acceleration(150));
        transition.add(Parent, "AutoScrollPositionX", posX);
        transition.run();
      }
      else
      {
        ((MyScrollableControl) Parent).AutoScrollPositionX = posX <= 0 ? 0 : posX;
      }
    }

    #region Event Bubbling, ausgelöst durch Drag&Drop-Controller
    public event EventHandler DropOccurred;

    private void notifyDropOccurred()
    {
      DropOccurred?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region Drag and Drop

    /// <summary>
    /// Drag coordinates arrive in screen space and are converted before hit testing. DropOccurred
    /// is raised after every drop, whatever the controller did.
    /// </summary>
    protected override void OnDragDrop(DragEventArgs e)
    {
      base.OnDragDrop(e);
      var result = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)), _infos, ClientSize);

      _dragAndDropController.NotifyDragDrop(e, result, ref _infos);

      notifyDropOccurred();
    }

    protected override void OnDragEnter(DragEventArgs e)
    {
      base.OnDragEnter(e);
      var result = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)), _infos, ClientSize);

      _dragAndDropController.NotifyDragEnter(e, result);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);

      var result = OneCombinedItemViewInfo.HitTest(PointToClient(new Point(e.X, e.Y)), _infos, ClientSize);

      _dragAndDropController.NotifyDragOver(e, result);
    }

    protected override void OnGiveFeedback(
      GiveFeedbackEventArgs e)
    {
      base.OnGiveFeedback(e);

      _dragAndDropController.NotifyGiveFeedback(e);
    }

    protected override void OnDragLeave(
      EventArgs e)
    {
      base.OnDragLeave(e);

      _dragAndDropController.NotifyDragLeave();
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize);
      // Only records the hover state; repainting is left to the controllers.
      _plusState = result.OverPlus
        ? ItemState.Hot
        : ItemState.None;
      _hitTestController.NotifyMouseMove(result);
      _dragAndDropController.NotifyMouseMove(e, result);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      _hitTestController.NotifyMouseLeave();
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel(e);
      // The wheel delta is subtracted from the scroll position: a notch with delta 120 moves 120
      // pixels left, never past 0.
      SetXScrollPosition(GetXScrollPosition() - e.Delta, false);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize);

      _dragAndDropController.NotifyMouseDown(e, result);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);

      var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize);

      _dragAndDropController.NotifyMouseUp(e, result);
    }

    #endregion

    /// <summary>
    /// A left click takes focus. The click goes to the controller for every button. PlusClick fires
    /// only for a left click over the plus button, after the controller has seen the click.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);

      if (e.Button == MouseButtons.Left)
      {
        Select();
        Focus();
      }

      var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos, ClientSize);

      _hitTestController.NotifyMouseClick(result, e.Button, e.Location);

      if (result.OverPlus && e.Button == MouseButtons.Left)
      {
        PlusClick?.Invoke(this, EventArgs.Empty);
      }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);

      // Navigation needs at least two items. Each handled key is marked Handled.
      if (ItemCount > 1)
      {
        if (e.KeyCode == Keys.Left)
        {
          _hitTestController.KeyboardGoLeft(_infos);
          e.Handled = true;
          return;
        }

        if (e.KeyCode == Keys.Right)
        {
          _hitTestController.KeyboardGoRight(_infos);
          e.Handled = true;
          return;
        }

        if (e.KeyCode == Keys.Home)
        {
          _hitTestController.KeyboardGoFirst(_infos);
          e.Handled = true;
          return;
        }

        if (e.KeyCode == Keys.End)
        {
          _hitTestController.KeyboardGoLast(_infos);
          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Does nothing when there are no items.
    /// </summary>
    public void SelectFirst()
    {
      if (_infos == null || _infos.Length == 0) return;

      _hitTestController.KeyboardGoFirst(_infos);
    }

    public void SelectLast()
    {
      if (_infos == null || _infos.Length == 0) return;

      _hitTestController.KeyboardGoLast(_infos);
    }

    #endregion

    /// <summary>
    /// Places the plus button 8 pixels from the right edge and centres it vertically. For example,
    /// Height 30 and PlusHeight 16 put its top at 7.
    /// </summary>
    public Rectangle GetPlusRect()
    {
      return new Rectangle(Width - 8 - ImageInfos.PlusWidth, (Height - ImageInfos.PlusHeight) / 2, ImageInfos.PlusWidth,
        ImageInfos.PlusHeight);
    }
  }
}
