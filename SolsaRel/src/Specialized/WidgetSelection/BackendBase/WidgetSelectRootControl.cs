/*
 * Draws a grid of widget tiles inside a MyScrollableControl parent and turns mouse, keyboard and
 * accessibility input into calls on a HitTestController. AddWidgets wraps the supplied infos with
 * their indexes and resets the controller; row heights are then computed from the current width,
 * and the control's own height grows to fit them so the parent can scroll it. Painting asks
 * HitTestHelper which items intersect the clip rectangle and paints only those. A FormClosing
 * handler, bound on the first background paint that finds a form, sets a flag after which focus
 * messages and mouse input are no longer acted on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HWND = System.IntPtr;

using Transitions;

using SolsaRel.Skinning;
using SolsaRel.Specialized.WidgetSelection.Configuration;
using SolsaRel.Specialized.WidgetSelection.BackendAccessibility;
using SolsaRel.Specialized.WidgetSelection.BackendDimensions;
using SolsaRel.Specialized.WidgetSelection.BackendInfos;
using SolsaRel.Specialized.WidgetSelection.BackendPainters;
using SolsaRel.Specialized.WidgetSelection.BackendViewInfos;
using SolsaRel.Skinning.CustomScrollable;

namespace SolsaRel.Specialized.WidgetSelection.BackendBase
{
  public class WidgetSelectRootControl : Control
  {
    /// <summary>
    /// Created only at run time; in the designer it stays null.
    /// </summary>
    readonly HitTestController _hitTestController;
    BackendWidgetInfoWrapper[] _infos;
    bool _duringHeightChanging;
    bool _isClosing;
    bool _didBindClosingHandler;
    /// <summary>
    /// The Windows WM_SETFOCUS message number.
    /// </summary>
    const int WMSetfocus = 0x0007;
    Size _previousParentSize;

    public bool AllowKeyboard { get; set; } = true;

    public WidgetSelectRootControl()
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        DoubleBuffered = true;
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.StandardClick, true);

        Enabled = true;
        Visible = true;
        SetStyle(ControlStyles.Selectable, true);
        TabStop = true;
        UpdateStyles();

        _hitTestController = new HitTestController(this);
      }
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new WidgetSelectRootControlAccessibleObject(this);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel(e);
      // A wheel delta is positive when rolling away from the user, so subtracting it scrolls up;
      // SetYScrollPosition clamps the result at 0.
      SetYScrollPosition(GetYScrollPosition() - e.Delta, false);
    }

    internal WidgetRowHeightInfo RowsInfo { get; private set; }

    internal HitTestController HitTestController
    {
      get { return _hitTestController; }
    }

    /// <summary>
    /// True once FormClosing has fired, or when the form is disposed or has no handle; a control
    /// without a form counts as not closing.
    /// </summary>
    bool IsClosing
    {
      get
      {
        if (_isClosing) { return true; }

        var mainForm = FindForm();
        if (mainForm == null) { return false; }

        return mainForm.IsDisposed || !mainForm.IsHandleCreated;
      }
    }


    /// <summary>
    /// While the form is not closing, a WM_SETFOCUS message is answered by selecting this control
    /// and is not passed on to the default handling.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == WMSetfocus && !IsClosing)
      {
        Select();
        m.Result = HWND.Zero;
        return;
      }

      base.WndProc(ref m);
    }

    public event EventHandler NeedUpdateUI;
    public event EventHandler WidgetClick;

    internal void NotifyNeedUpdateUI()
    {
      if (NeedUpdateUI != null)
      {
        NeedUpdateUI(this, EventArgs.Empty);
      }
    }

    internal void NotifyWidgetClick()
    {
      if (WidgetClick != null)
      {
        WidgetClick(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Jumps without animation and moves the keyboard selection to the first widget.
    /// </summary>
    internal void ImmediatelyScrollToTop()
    {
      SetYScrollPosition(0, false);
      SelectFirst();
    }

    /// <summary>
    /// Each key reaching ProcessCmdKey is first offered to OnKeyDown; only when that leaves it
    /// unhandled does the base processing run.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      var keyArgs = new KeyEventArgs(keyData);
      OnKeyDown(keyArgs);
      if (keyArgs.Handled) { return true; }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    public int ElementCount
    {
      get { return _infos?.Length ?? 0; }
    }

    public BaseWidgetInfo GetSelectedWidget()
    {
      // The first wrapper whose state has the Selected flag, or null with no widgets or no
      // selection.
      return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
    }

    /// <summary>
    /// No range or null check, so callers must pass an index valid for the current widget array.
    /// </summary>
    internal BackendWidgetInfoWrapper GetAtIndex(int index)
    {
      return _infos[index];
    }

    /// <summary>
    /// Null infos give an empty array. Indexes are assigned from 0 in enumeration order, and the
    /// controller's Reset runs before the new array is stored and the height recalculated.
    /// </summary>
    public void AddWidgets(IEnumerable<BaseWidgetInfo> infos)
    {
      List<BackendWidgetInfoWrapper> list = new List<BackendWidgetInfoWrapper>();

      if (infos != null)
      {
        int index = 0;
        foreach (var info in infos)
        {
          BackendWidgetInfoWrapper wrap = new BackendWidgetInfoWrapper()
          {
            UnderlyingInfo = info,
            Index = index,
            State = ItemState.None,
            Tag = null
          };

          list.Add(wrap);

          index++;
        } // for

      }

      _hitTestController.Reset();

      _infos = list.ToArray();
      calculateHeight();
    }

    /// <summary>
    /// Rows are recalculated only when the parent's client size has changed since the last time.
    /// Setting Height inside coreCalculateHeight raises this event again, and the unchanged parent
    /// size keeps that second pass from recalculating.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      var pSize = Parent?.ClientSize ?? Size.Empty;
      if (pSize != _previousParentSize)
      {
        _previousParentSize = pSize;

        calculateHeight();
      }
      Invalidate();
      Update();
      Refresh();
    }

    /// <summary>
    /// The flag is cleared in finally, so an exception during layout still leaves it false.
    /// </summary>
    private void calculateHeight()
    {
      _duringHeightChanging = true;
      try
      {
        coreCalculateHeight();
      }
      finally
      {
        _duringHeightChanging = false;
      }
    }

    private void coreCalculateHeight()
    {
      // With no widgets or no width there is nothing to lay out: row info is dropped and the
      // control takes the parent's client height, or 200 without a parent.
      if (this._infos == null || this._infos.Length == 0 || this.Width <= 0)
      {
        RowsInfo = null;
        Height = (Parent?.ClientSize.Height ?? 200);
        return;
      }
      RowsInfo = ResponsiveCalculationEngine.CalcRowHeights(Width, _infos);

      // Rows are stacked with 32 pixels between neighbours: row heights 100, 120 and 80 give 300 +
      // 2 × 32 = 364, and the top and bottom scroll offsets are added to that.
      int rHeight = this.RowsInfo.RowHeights.Sum(h => h.Height) + ((this.RowsInfo.RowHeights.Length - 1) * 32);
      Height = DimensionInfos.ScrollOffsetTop + rHeight + DimensionInfos.ScrollOffsetBottom;
    }

    public string EmptyText { get; set; }

    protected override void OnPaintBackground(PaintEventArgs args)
    {
      base.OnPaintBackground(args);
      if (DesignModeHelper.IsDesignMode) { return; }

      args.Graphics.FillRectangle(
        SkinHelper.GetUntranslatedBrush(DimensionInfos.CanvasBackgroundColor),
        args.ClipRectangle
      );
      // The closing handler needs the form, which exists only once the control sits in one, so
      // binding is retried on each background paint until it succeeds.
      checkBind();
    }

    private void checkBind()
    {
      if (!_didBindClosingHandler)
      {
        var mainForm = FindForm();
        if (mainForm == null) { return; }
        // Bound at most once; the handler only sets the flag that IsClosing reads.
        mainForm.FormClosing += (sender, args) =>
        {
          _isClosing = true;
        };
        _didBindClosingHandler = true;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (DesignModeHelper.IsDesignMode) { return; }

      // The empty text replaces the tiles only when there are no widgets and the text has visible
      // characters; it is drawn trimmed.
      if (this.ElementCount <= 0 && !string.IsNullOrWhiteSpace(this.EmptyText))
      {
        EmptyTextPainter.Paint(e.Graphics, this.ClientRectangle, this.EmptyText.Trim());
        return;
      }

      if (this._infos == null || this.RowsInfo == null) { return; }

      Rectangle clipRect = adjustClipRectangle(e.ClipRectangle);
      // Only items touching the clip rectangle are painted, so a partial invalidation redraws only
      // the tiles inside it.
      var indexes = HitTestHelper.GetCombinedItemIndexesInRect(this.RowsInfo, clipRect, this._infos.Length);
      foreach (int index in indexes)
      {
        BackendWidgetInfoWrapper wrap = this._infos[index];

        int combinedHeight;
        var itemLocation = HitTestHelper.GetCombinedItemStartPos(this.RowsInfo, index, out combinedHeight);

        OneWidgetPainter.Paint(e.Graphics, clipRect, wrap, this.RowsInfo, itemLocation.X, itemLocation.Y);
      } // for

    }

    private Rectangle adjustClipRectangle(Rectangle clipRectangle)
    {
      return clipRectangle;
    }

    public int GetYScrollPosition()
    {
      // Expects a MyScrollableControl parent; the cast throws for any other parent type.
      var parent = (MyScrollableControl)Parent;
      return parent.AutoScrollPositionY;
    }

    /// <summary>
    /// Negative targets are clamped to 0; there is no upper clamp. Animated scrolling moves the
    /// parent's AutoScrollPositionY, addressed by property name, linearly over 150 ms, while the
    /// other path sets it at once.
    /// </summary>
    public void SetYScrollPosition(int posY, bool animate = true)
    {
      if (animate)
      {
        Transition t = new Transition(new TransitionType_Linear(150));

        t.add(Parent, "AutoScrollPositionY", (posY <= 0) ? 0 : posY);

        t.run();
      }
      else
      {
        var parent = (MyScrollableControl)Parent;
        parent.AutoScrollPositionY = (posY <= 0) ? 0 : posY;
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (IsClosing) { return; }

      // Hit tests the mouse point against the current row layout and hands the result to the
      // controller as the new hover.
      HitTestResult result = BaseWidgetInfoViewInfo.HitTest(RowsInfo, e.Location, _infos);

      _hitTestController.NotifyMouseMove(result);
    }

    internal BackendWidgetInfoWrapper GetElementAt(Point clientLocation)
    {
      HitTestResult result = BaseWidgetInfoViewInfo.HitTest(RowsInfo, clientLocation, _infos);
      return result.Widget;
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      if (IsClosing) { return; }

      _hitTestController.NotifyMouseLeave();
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      if (IsClosing) { return; }

      // A left click takes focus so later arrow keys reach this control; a click of any button is
      // still reported for the widget hit.
      if (e.Button == MouseButtons.Left)
      {
        Select();
        Focus();
      }

      HitTestResult result = BaseWidgetInfoViewInfo.HitTest(RowsInfo, e.Location, _infos);
      _hitTestController.NotifyMouseClick(result, true);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      bool isHandled = coreHandleKeyDown(e.KeyCode);

      if (isHandled)
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Returns true when the key was used. Arrows and Home/End move the selection only with two or
    /// more widgets, Enter raises WidgetClick with one or more, and with AllowKeyboard off or no
    /// widgets nothing is handled.
    /// </summary>
    private bool coreHandleKeyDown(Keys keyCode)
    {
      if (AllowKeyboard && this._infos != null)
      {

        if (this._infos.Length > 1)
        {
          switch (keyCode)
          {
            // Up acts as Left and Down as Right, so both key pairs walk the widgets as one
            // sequence.
            case Keys.Left:
            case Keys.Up:
            {
              _hitTestController.KeyboardGoLeft(this._infos);
              return true;
            }
            case Keys.Right:
            case Keys.Down:
            {
              _hitTestController.KeyboardGoRight(this._infos);
              return true;
            }
            case Keys.Home:
            {
              _hitTestController.KeyboardGoFirst(this._infos);
              return true;
            }
            case Keys.End:
            {
              _hitTestController.KeyboardGoLast(this._infos);
              return true;
            }
            case Keys.Enter:
            {
              NotifyWidgetClick();
              return true;
            }
            default:
              return false;
          }
        }

        else if (this._infos.Length == 1)
        {
          if (keyCode == Keys.Enter) 
          {
            NotifyWidgetClick();
            return true;
          }
        }

        return false;
      }
      else
      {
        return false;
      }

    }

    /// <summary>
    /// Does nothing when there are no widgets.
    /// </summary>
    public void SelectFirst()
    {
      if (this._infos != null && this._infos.Length > 0)
      {
        _hitTestController.KeyboardGoFirst(this._infos);
      }
    }

    /// <summary>
    /// Runs a key through the same handling as OnKeyDown, without reporting whether it was used.
    /// </summary>
    internal void NotifyKeyboard(KeyboardEventArgs args)
    {
      coreHandleKeyDown(args.Key);
    }
  }
}
