/*
 * Subclasses DevExpress XtraScrollableControl and replaces its scrollbar-layout computation,
 * reading and writing private fields of the base class by reflection. AdjustFormScrollbars is the
 * entry point. It either hides both bars or calls ApplyScrollbarChanges, which uses
 * CalcScrollMargin and UpdateDisplayRectangleBounds to measure the children, choose bar visibility
 * and size the display rectangle. SetDisplayRectangleSize then clamps the scroll offset. Each pass
 * ends by raising ScrollbarChanged, and BeginUpdate/EndUpdate suppress ForceUpdate between them.
 */
namespace SolsaRel.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
  using System;
  using System.Drawing;
  using System.Reflection;
  using System.Windows.Forms;
  using System.ComponentModel;
  using DevExpress.XtraEditors;

  /// <summary>
  /// Skinable ScrollControl.
  /// Via XtraScrollableControl + Reflection with changed scrollbars.
  /// Y Scrollbar changes (to custom scrollbars)
  /// http://www.devexpress.com/Support/Center/p/Q282734.aspx
  ///  
  /// </summary>
  /// <remarks>
  /// <para>2016-11-18: konstuiert.</para>
  /// <para>2016-12-05 ?: lockupdate.</para>
  /// </remarks>
  [Designer(typeof(WorkingAreaDesigner))]
  public class MyXtraScrollableHelperControl : XtraScrollableControl
  {
    #region --- ProtectedMembersOfXtraScrollableControl ---

    /// <summary>
    /// Each access looks the field up again by name; the names must match private instance fields
    /// declared on XtraScrollableControl itself, since GetField searches only that type.
    /// </summary>
    internal Rectangle displayRect
    {
      get { return (Rectangle)GetField("displayRect").GetValue(this); }
      set { GetField("displayRect").SetValue(this, value); }
    }

    /// <summary>
    /// Exposes the base's protected scrollbar-visibility flags under lower-case names used by the
    /// layout code below.
    /// </summary>
    internal bool hscrollVisible
    {
      get { return base.HScrollVisible; }
      set { base.HScrollVisible = value; }
    }

    internal Size requestedScrollMargin
    {
      get { return (Size)GetField("requestedScrollMargin").GetValue(this); }
      set { GetField("requestedScrollMargin").SetValue(this, value); }
    }

    internal Size scrollMargin
    {
      get { return (Size)GetField("scrollMargin").GetValue(this); }
      set { GetField("scrollMargin").SetValue(this, value); }
    }

    internal Size userAutoScrollMinSize
    {
      get { return (Size)GetField("userAutoScrollMinSize").GetValue(this); }
      set { GetField("userAutoScrollMinSize").SetValue(this, value); }
    }

    internal bool vscrollVisible
    {
      get { return base.VScrollVisible; }
      set { base.VScrollVisible = value; }
    }

    /// <summary>
    /// clientRect is the area as if no bar were shown (visible bar sizes added back) and
    /// reversedClientRect the area as if both were shown. Example: a 300x200 client with no bars
    /// and 17-pixel bars gives 300x200 and 283x183. Content reaching y = 250 then turns on the
    /// vertical bar and leaves 283 pixels of width.
    /// </summary>
    protected override bool ApplyScrollbarChanges(Rectangle display)
    {
      var result = false;

      var vScrollVisibility = false;
      var hScrollVisibility = false;

      var clientRect = ClientRectangle;
      var reversedClientRect = clientRect;

      if (hscrollVisible)
        clientRect.Height += DefaultHScrollBarHeight;
      else
        reversedClientRect.Height -= DefaultHScrollBarHeight;

      if (vscrollVisible)
        clientRect.Width += DefaultVScrollBarWidth;
      else
        reversedClientRect.Width -= DefaultVScrollBarWidth;

      int width = reversedClientRect.Width;
      int height = reversedClientRect.Height;

      // The margin must be current before UpdateDisplayRectangleBounds adds it to each child's
      // extent.
      CalcScrollMargin();

      // A user-set AutoScrollMinSize replaces the starting size and switches both bars on; the
      // later tests can still turn them off.
      if (!userAutoScrollMinSize.IsEmpty)
      {
        width = userAutoScrollMinSize.Width + scrollMargin.Width;
        height = userAutoScrollMinSize.Height + scrollMargin.Height;
        hScrollVisibility = true;
        vScrollVisibility = true;
      }
      UpdateDisplayRectangleBounds(display, ref hScrollVisibility,
          ref vScrollVisibility, ref width, ref height);

      // Content that fits the bar-less area needs no bar on that axis.
      if (width <= clientRect.Width)
        hScrollVisibility = false;
      if (height <= clientRect.Height)
        vScrollVisibility = false;

      if (hScrollVisibility)
        clientRect.Height -= DefaultHScrollBarHeight;
      if (vScrollVisibility)
        clientRect.Width -= DefaultVScrollBarWidth;

      // One bar takes space from the other axis, which can make that axis overflow and need its
      // bar too.
      if (hScrollVisibility && height > clientRect.Height)
        vScrollVisibility = true;
      if (vScrollVisibility && width > clientRect.Width)
        hScrollVisibility = true;

      // An axis without a bar gets exactly the client size, so nothing can scroll along it.
      if (!hScrollVisibility)
        width = clientRect.Width;
      if (!vScrollVisibility)
        height = clientRect.Height;

      // A bar is shown only if the matching HorizontalScroll or VerticalScroll Visible setting
      // also allows it.
      hScrollVisibility &= HorizontalScroll.Visible;
      vScrollVisibility &= VerticalScroll.Visible;

      result = SetVisibleScrollbars(hScrollVisibility, vScrollVisibility) | result;

      // A size change counts toward the result only while some bar is visible; otherwise the size
      // is still applied.
      if (hscrollVisible || vscrollVisible)
        result = SetDisplayRectangleSize(width, height) | result;
      else
        SetDisplayRectangleSize(width, height);

      SyncScrollbars();

      return result;
    }

    /// <summary>
    /// With no children the previous margin is kept. Otherwise the margin is the requested margin
    /// plus DockPadding right/bottom plus the sizes of visible right- or bottom-docked children;
    /// for example, a 40-pixel bottom-docked panel adds 40 to the height.
    /// </summary>
    private void CalcScrollMargin()
    {
      if (Controls.Count == 0) return;
      scrollMargin = requestedScrollMargin;
      if (DockPadding != null)
        scrollMargin = new Size(scrollMargin.Width + DockPadding.Right, scrollMargin.Height + DockPadding.Bottom);

      for (int i = 0; i < Controls.Count; i++)
      {
        var c = Controls[i];
        if (c == null || !c.Visible) continue;
        switch (c.Dock)
        {
          case DockStyle.Bottom:
            scrollMargin = new Size(scrollMargin.Width, scrollMargin.Height + c.Size.Height);
            break;
          case DockStyle.Right:
            scrollMargin = new Size(scrollMargin.Width + c.Size.Width, scrollMargin.Height);
            break;
        }
      }
    }

    private Rectangle GetDisplayRectInternal()
    {
      // Falls back to the client rectangle while the display rectangle is still empty.
      if (displayRect.IsEmpty)
      {
        displayRect = ClientRectangle;
      }
      return displayRect;
    }

    // helpers
    private FieldInfo GetField(string fieldName)
    {
      return typeof(XtraScrollableControl).GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
    }

    /// <summary>
    /// Returns whether the size changed, then clamps the location so content is never scrolled past
    /// its end. Example: a 200-pixel client with 300 pixels of content gives a minimum top of -100,
    /// so y = -150 becomes -100. When content is smaller the minimum is 0, so any negative offset
    /// resets to 0.
    /// </summary>
    protected override bool SetDisplayRectangleSize(int width, int height)
    {
      bool result = false;
      if ((displayRect.Width != width) || (displayRect.Height != height))
      {
        displayRect = new Rectangle(displayRect.Location, new Size(width, height));
        result = true;
      }
      int minDisplayRectLeft = ClientRectangle.Width - width;
      int minDisplayRectTop = ClientRectangle.Height - height;

      if (minDisplayRectLeft > 0)
        minDisplayRectLeft = 0;

      if (minDisplayRectTop > 0)
        minDisplayRectTop = 0;

      int dispX = displayRect.X;
      int dispY = displayRect.Y;

      if (dispX < minDisplayRectLeft)
        dispX = minDisplayRectLeft;

      if (dispY < minDisplayRectTop)
        dispY = minDisplayRectTop;

      SetDisplayRectLocation(dispX, dispY);
      return result;
    }

    /// <summary>
    /// Reports true when either requested visibility differs from the current one; a hidden axis
    /// has its offset reset to 0 before the styles are reapplied.
    /// </summary>
    private bool SetVisibleScrollbars(bool horiz, bool vert)
    {
      bool changed = (((horiz && !hscrollVisible) || (!horiz && hscrollVisible)) || ((vert && !vscrollVisible) || (!vert && vscrollVisible)));

      if (changed)
      {
        int left = displayRect.X;
        int top = displayRect.Y;
        if (!horiz)
          left = 0;

        if (!vert)
          top = 0;

        SetDisplayRectLocation(left, top);
        hscrollVisible = horiz;
        vscrollVisible = vert;
        UpdateStyles();
      }

      return changed;
    }

    /// <summary>
    /// Raises width/height to the farthest right/bottom edge of any visible child that can scroll
    /// on that axis. Subtracting display.X/Y undoes the current scroll: with display.Y = -50, a
    /// child at y = 180 with height 40 reaches 50 + 220 = 270.
    /// </summary>
    private void UpdateDisplayRectangleBounds(Rectangle display, ref bool hScrollVisible,
        ref bool vScrollVisible, ref int width, ref int height)
    {
      if (Controls.Count == 0) return;
      for (int i = 0; i < Controls.Count; i++)
      {
        bool hv = true;
        bool vv = true;
        var c = Controls[i];
        if (c == null || !c.Visible) continue;
        UpdateScrollsVisibility(ref hv, ref vv, c);
        if (!hv && !vv) continue;
        int w = -display.X + c.Bounds.X + c.Bounds.Width + scrollMargin.Width;
        int h = -display.Y + c.Bounds.Y + c.Bounds.Height + scrollMargin.Height;

        if (w > width && hv)
        {
          hScrollVisible = true;
          width = w;
        }

        if (h > height && vv)
        {
          vScrollVisible = true;
          height = h;
        }
      }
    }

    /// <summary>
    /// A child counts toward an axis only if it neither stretches along it nor sits against its far
    /// edge. Top-docked children lose the horizontal axis, Left-docked the vertical one,
    /// Bottom/Right/Fill both. Undocked children keep an axis only when anchored to its near edge
    /// and not to its far edge.
    /// </summary>
    private void UpdateScrollsVisibility(ref bool hScrollVisible, ref bool vScrollVisible, Control control)
    {
      if (control == null) return;
      switch (control.Dock)
      {
        case DockStyle.Top:
          hScrollVisible = false;
          break;
        case DockStyle.Bottom:
        case DockStyle.Right:
        case DockStyle.Fill:
          hScrollVisible = false;
          vScrollVisible = false;
          break;
        case DockStyle.Left:
          vScrollVisible = false;
          break;
        default:
          {
            AnchorStyles anchor = control.Anchor;
            if ((anchor & AnchorStyles.Right) == AnchorStyles.Right)
              hScrollVisible = false;
            if ((anchor & AnchorStyles.Left) != AnchorStyles.Left)
              hScrollVisible = false;
            if ((anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
              vScrollVisible = false;
            if ((anchor & AnchorStyles.Top) != AnchorStyles.Top)
              vScrollVisible = false;
          }
          break;
      }
    }

    protected override void AdjustFormScrollbars(bool displayScrollbars)
    {

      // The local displayRect hides the reflected property of the same name within this method.
      var needPerformLayout = false;
      var displayRect = GetDisplayRectInternal();
      InitScrollsRects();
      if (!displayScrollbars && (hscrollVisible || vscrollVisible))
      {
        needPerformLayout = SetVisibleScrollbars(false, false);
      }
      if (!displayScrollbars)
      {
        displayRect.Width = ClientRectangle.Width;
        displayRect.Height = ClientRectangle.Height;
      }
      else
        needPerformLayout |= ApplyScrollbarChanges(displayRect);

      // Layout reruns only when visibility or the display size changed.
      if (needPerformLayout)
        PerformLayout();

      PerformNCAreaLayout();


      // 2016-11-23
      ScrollbarChanged?.Invoke(this, new ScrollbarChangedEventArgs(displayScrollbars));
    }

    // 2016-11-23
    public event EventHandler<ScrollbarChangedEventArgs> ScrollbarChanged;

    #endregion
    #region --- Update ---

    /// <summary>
    /// While true, ForceUpdate does nothing.
    /// </summary>
    private bool _isLock;

    protected override void ForceUpdate()
    {
      if (_isLock)
      {
        return;
      }

      base.ForceUpdate();
    }

    /// <summary>
    /// Begin update.
    /// </summary>
    public new void BeginUpdate()
    {
      // The method hides rather than overrides the base, so only calls made through this type set
      // the flag; the flag is not counted, so one EndUpdate unlocks however many BeginUpdate calls
      // came before.
      _isLock = true;
    }

    /// <summary>
    /// End update.
    /// </summary>
    public new void EndUpdate()
    {
      _isLock = false;
      // One update catches up on everything skipped while locked.
      ForceUpdate();
    }

    #endregion
  }

  /// <summary>
  /// Carries the displayScrollbars argument that AdjustFormScrollbars received.
  /// </summary>
  public class ScrollbarChangedEventArgs : EventArgs
  {
    public ScrollbarChangedEventArgs(bool displayScrollbars)
    {
      this.DisplayScrollbars = displayScrollbars;
    }

    public bool DisplayScrollbars { get; }
  }
}
