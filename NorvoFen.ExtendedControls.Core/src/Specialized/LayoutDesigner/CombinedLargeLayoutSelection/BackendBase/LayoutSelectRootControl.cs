/*
 * Shows a horizontal strip of layout tiles and turns mouse and keyboard input into hover and
 * selection changes. AddLayouts wraps each BaseLayoutInfo with its array index and a state, and
 * sizes the control so every tile fits. Pointer positions become HitTestResult values that go to a
 * HitTestController. That controller keeps the hover and selection state, flips the tile State
 * flags and invalidates their rectangles. It also raises changing and changed events, which this
 * control raises again with itself as sender. Painting draws only the tiles that meet the clip
 * rectangle, and horizontal scrolling is left to the parent control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
  public class LayoutSelectRootControl : Control
  {
    /// <summary>
    /// Created only outside design mode, so in the designer it stays null.
    /// </summary>
    private readonly HitTestController _hitTestController;
    /// <summary>
    /// Null until AddLayouts runs, and most public methods return early or do nothing while it is
    /// null.
    /// </summary>
    private BackendLayoutWrapper[] _infos;

    /// <summary>
    /// Read from the current skin on every access, so a skin switch takes effect on the next paint.
    /// </summary>
    private Color MyBackColor =>
      ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor;

    public event EventHandler<SelectedLayoutChangingEventArgs> SelectedLayoutChanging;
    public event EventHandler<SelectedLayoutChangedEventArgs> SelectedLayoutChanged;

    public event EventHandler NeedUpdateUI;

    #region internal functions

    public void TriggerSelectedLayoutChangingEvent()
    {
      _hitTestController.TriggerSelectedLayoutChangingEvent();
    }

    public void TriggerSelectedLayoutChangedEvent()
    {
      _hitTestController.TriggerSelectedLayoutChangedEvent();
    }

    public void TriggerNeedUpdateUIEvent()
    {
      NotifyNeedUpdateUI();
    }

    #endregion

    #region constructor

    /// <summary>
    /// All setup, including creating the controller and forwarding its events, is skipped in design
    /// mode.
    /// </summary>
    public LayoutSelectRootControl()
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

        _hitTestController = new HitTestController(this);
        // Passes on the controller's args object itself, so a Cancel set by a subscriber here
        // reaches the controller's check.
        _hitTestController.SelectedLayoutChanging += (_, args) =>
        {
          SelectedLayoutChanging?.Invoke(this, args);
        };
        _hitTestController.SelectedLayoutChanged += (_, args) =>
        {
          SelectedLayoutChanged?.Invoke(this, args);
        };

        BackColor = MyBackColor;
      }
    }

    /// <summary>
    /// The setter ignores the assigned value and always stores the skin color, so the control
    /// cannot be given another background.
    /// </summary>
    public override Color BackColor
    {
      get
      {
        return MyBackColor;
      }
      set
      {
        base.BackColor = MyBackColor;
      }
    }

    #endregion

    #region override functions

    private const int WMSetfocus = 0x7;


    /// <summary>
    /// WM_SETFOCUS is handled by calling Select() here and is not passed to the base handler.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == WMSetfocus)
      {
        // For some reason the select/focus calls do not work from the message
        Select();
        m.Result = IntPtr.Zero;
      }
      else
      {
        base.WndProc(ref m);
      }
    }

    #endregion

    #region private functions

    internal void NotifyNeedUpdateUI()
    {
      NeedUpdateUI?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region keyboard support

    /// <summary>
    /// Command keys such as the arrow keys, Home and End are handled here before normal key
    /// handling. Returning true when OnKeyDown marks the key handled stops it from being processed
    /// further.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // this ensures that OnKeyDown is also called on the arrow keys
      var args = new KeyEventArgs(keyData);
      OnKeyDown(args);
      if (args.Handled)
      {
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    #endregion

    #region public control functions

    public int ElementCount => _infos?.Length ?? 0;

    public BaseLayoutInfo GetSelectedLayout()
    {
      // Selection is read from the Selected flag on the wrappers rather than from the controller,
      // and the first flagged item wins.
      var first = _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
      return first?.UnderlyingInfo;
    }

    public BaseLayoutInfo GetLayoutByIndex(int index)
    {
      // ElementCount is 0 while _infos is null, so any index fails the range test before the array
      // is touched.
      if (index < 0 || index >= ElementCount || _infos == null)
      {
        return null;
      }
      return _infos[index].UnderlyingInfo;
    }

    public int SelectedIndex
    {
      get
      {
        var first = _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
        return first?.Index ?? -1;
      }
    }

    public void RemoveSelection()
    {
      _hitTestController.RemoveSelection();
    }

    /// <summary>
    /// After the controller has handled the simulated click, the loop rewrites every Selected flag
    /// whatever the controller did. Only the item at index ends up flagged, so an out-of-range
    /// index clears the selection flags entirely.
    /// </summary>
    public void SelectLayoutByIndex(int index, bool animate = true)
    {
      if (_infos == null)
      {
        return;
      }

      var hitInfo = new HitTestResult()
      {
        Layout = (index >= 0 && index < _infos.Length) ? _infos[index] : null
      };

      _hitTestController.NotifyMouseClick(hitInfo, animate);

      for (var i = 0; i < _infos.Length; i++)
      {
        if (i == index)
        {
          _infos[i].State = _infos[i].State | ItemState.Selected;
        }
        else
        {
          _infos[i].State = _infos[i].State & ~ItemState.Selected;
        }
      }
    }

    public void SelectLayoutByUniqueID(long uniqueID, bool animate = true)
    {
      // designer time error
      if (_infos == null)
      {
        return;
      }

      // search the layout to select
      var first = _infos.Index().FirstOrDefault(i => i.Value.UnderlyingInfo.UniqueID == uniqueID);
      // When nothing matches, FirstOrDefault returns a default pair with key 0 and a null value,
      // and the null check catches that case.
      if ((first.Key < 0) || (first.Value == null))
      {
        // didn't find
        return;
      }

      SelectLayoutByIndex(first.Key, animate);
    }

    /// <summary>
    /// Scroll to make sure, that the selected layout is visible.
    /// </summary>
    public void EnsureSelectedLayoutVisible(bool animate = false)
    {
      // Uses the controller's current selection, and unlike the selection methods it does not
      // animate by default.
      var selected = _hitTestController.GetSelectedLayout();
      _hitTestController.ensureLayoutVisible(selected, animate);
    }

    public void AddLayouts(BaseLayoutInfo[] infos)
    {
      // Width is n tiles plus 6 px gaps between them plus a 19 px margin on each side. For
      // example, 3 tiles of width 100 give 300 + 12 + 38 = 350. Zero tiles give 38 - 6 = 32.
      Width = infos.Length * DimensionInfos.OneLayoutBlockWidth + (infos.Length - 1) * 6 /*Distance*/ + 19 + 19;

      var new_infos = new List<BackendLayoutWrapper>();
      int index = 0;
      foreach (var info in infos)
      {
        var i = new BackendLayoutWrapper()
        {
          UnderlyingInfo = info,
          Index = index,
          State = ItemState.None,
          Tag = null
        };
        new_infos.Add(i);
        ++index;
      }
      // Each call replaces the whole array, and every wrapper starts with no Hover or Selected
      // state.
      _infos = new_infos.ToArray();
    }

    protected override void OnPaintBackground(PaintEventArgs args)
    {
      base.OnPaintBackground(args);
      if (DesignModeHelper.IsDesignMode)
      {
        return;
      }

      // just paint the background with out color
      args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(MyBackColor), args.ClipRectangle);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (DesignModeHelper.IsDesignMode)
      {
        return;
      }

      if (_infos == null)
      {
        return;
      }

      var rect = e.ClipRectangle;
      rect = adjustClipRectangle(rect);
      // Only the indices whose tile columns meet the clip rectangle are painted, clamped to 0 to
      // Length - 1. Each tile starts at 19 + i * (tile width + 6).
      var items = HitTestHelper.GetCombinedItemIndexesInRect(rect, _infos.Length);

      foreach (var i in items)
      {
        var layout = _infos[i];

        var infoStartX = HitTestHelper.GetCombinedItemStartX(i);
        OneCombinedItemPainter.Paint(e.Graphics, layout, infoStartX);
      }
    }

    private Rectangle adjustClipRectangle(Rectangle clipRectangle)
    {
      return clipRectangle;
    }

    public int GetXScrollPosition()
    {
      // The cast requires the parent to be a MyScrollableControl and throws InvalidCastException
      // otherwise.
      var parent = (MyScrollableControl)Parent;

      var posX = parent.AutoScrollPositionX;

      return posX;
    }

    public void SetXScrollPosition(int posX, bool animate = true)
    {
      if (animate)
      {
        // Animates the parent's AutoScrollPositionX property, named as a string, over 150 with an
        // acceleration curve instead of jumping to the position.
        var t = new Transitions.Transition(new Transitions.TransitionType_Acceleration(150));
        t.add(Parent, "AutoScrollPositionX", posX);
        t.run();
      }
      else
      {
        var parent = (MyScrollableControl)Parent;
        parent.AutoScrollPositionX = posX;
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      var hitInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);

      _hitTestController.NotifyMouseMove(hitInfo);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);

      _hitTestController.NotifyMouseLeave();
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel(e);

      var posX = GetXScrollPosition();
      // A downward wheel notch has Delta -120, which raises the position by 120. Scrolling this
      // way is never animated.
      posX = posX - e.Delta;
      SetXScrollPosition(posX, false);
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);

      // get focus on left mouse button click or else drag and drop does not work on mouse button up event (select occurs in mouse button down)
      if (e.Button == MouseButtons.Left)
      {
        // Must call both!
        Select();
        Focus();
      }

      var hitInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);

      _hitTestController.NotifyMouseClick(hitInfo, true);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);

      var infos = _infos;
      // With fewer than two tiles there is nowhere to move, so no navigation key is handled.
      if (infos == null || infos.Length <= 1)
      {
        return;
      }

      // don't handle:
      // Space, Backspace, Tab, Enter, Page Up, Page Down, Esc,
      // F1, F2, F3, ..., F12, F13, F14, ..., F24,
      switch (e.KeyCode)
      {
        case Keys.Up:
          break;

        case Keys.Left:
          // At index 0 the controller clamps the target with Math.Max, so the selection stays on
          // the first tile.
          _hitTestController.KeyboardGoLeft(_infos);
          e.Handled = true;
          break;

        case Keys.Right:
          _hitTestController.KeyboardGoRight(_infos);
          e.Handled = true;
          break;

        case Keys.Home:
          _hitTestController.KeyboardGoFirst(_infos);
          e.Handled = true;
          break;

        case Keys.End:
          _hitTestController.KeyboardGoLast(_infos);
          e.Handled = true;
          break;
      }
    }

    #endregion

    #region select first after init

    public void SelectFirst()
    {
      var infos = _infos;
      if (infos == null || infos.Length <= 0)
      {
        return;
      }

      // Reuses the Home-key path, so selecting the first tile fires the same changing and changed
      // events as a click would.
      _hitTestController.KeyboardGoFirst(_infos);
    }

    #endregion
  }
}
