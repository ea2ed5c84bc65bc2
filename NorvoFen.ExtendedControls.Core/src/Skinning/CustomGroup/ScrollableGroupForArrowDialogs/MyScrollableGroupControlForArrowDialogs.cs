/*
 * Panel that builds its own children on first use: a right-docked vertical scrollbar, a bold
 * caption label and an inner scrollable working area inset by fixed margins. Every accessor calls
 * checkCreateControls first, so the children exist before any property is read. Adding children to
 * the working area or resizing the panel recomputes whether the external bar is needed and narrows
 * the working area by the bar's width. Moving the bar sets the working area's scroll position.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraScrollableControl;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
  [System.ComponentModel.Designer(typeof(TestControlDesigner))]
  public class MyScrollableGroupControlForArrowDialogs : Panel
  {
    /// <summary>
    /// Created together with the working area in checkCreateControls and kept for the panel's
    /// lifetime.
    /// </summary>
    private ScrollHelper _sh;

    /// <summary>
    /// Fixed margins in pixels between the panel's client edges and the working area. The top
    /// margin leaves room for the caption at Top = 27.
    /// </summary>
    private const int left = 31;
    private const int top = 63;
    private const int right = 30;
    private const int bottom = 30;
    /// <summary>
    /// Stores Text separately from the base. The caption shows an upper-cased copy.
    /// </summary>
    private string _text;

    protected override void OnHandleCreated(EventArgs e)
    {
      // The children are built before the base handler runs, so they exist by the time the handle
      // events fire.
      checkCreateControls();
      base.OnHandleCreated(e);
    }

    private void checkCreateControls()
    {
      // Any existing child means the set was already built, for example by an earlier accessor
      // call or by designer code. This keeps it to one scrollbar, caption and working area.
      if (Controls.Count > 0)
      {
        return;
      }

      var vScrollBar = new VScrollBar { Dock = DockStyle.Right };
      // Moving the bar changes the working area's scroll position in the ValueChanged handler.
      vScrollBar.ValueChanged += hScrollBar1_ValueChanged;
      this.Controls.Add(vScrollBar);

      var labelBold = new MyLabelBoldControl { Left = 32, Top = 27 };
      this.Controls.Add(labelBold);

      // With a 400×300 client area, the working area starts at 31,63 and is 339×207 before the
      // scrollbar is considered.
      var scrollableControl = new MyXtraScrollableHelperControl
      {
        Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        Left = left,
        Top = top,
        Width = this.ClientRectangle.Width - left - right,
        Height = this.ClientRectangle.Height - top - bottom
      };
      // Adding a child can change the total height, so the external bar is re-evaluated and the
      // area is resized.
      scrollableControl.ControlAdded += ScrollableControl_ControlAdded;
      scrollableControl.ScrollbarChanged += ScrollableControl_ScrollbarChanged;
      this.Controls.Add(scrollableControl);

      _sh = new ScrollHelper(scrollableControl);
      _sh.EnableScrollOnMouseWheel(false);
    }

    void ScrollableControl_ScrollbarChanged(object sender, ScrollbarChangedEventArgs e)
    {
      resizeContent();
    }

    void ScrollableControl_ControlAdded(object sender, ControlEventArgs e)
    {
      updateExternalScroll();
      resizeContent();
    }

    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Localizable(true)]
    public override string Text
    {
      get
      {
        return _text;
      }
      set
      {
        // Stored before touching the caption. A null value is shown as empty text, and the caption
        // upper-cases it with the current culture.
        _text = value;
        var caption = getCaption();
        if (caption != null)
        {
          caption.Text = (value ?? string.Empty).ToUpper();
        }
      }
    }

    /// <summary>
    /// Calls the creation check first, so the scrollbar is built on demand if it does not exist
    /// yet.
    /// </summary>
    private VScrollBar getVScrollBar()
    {
      checkCreateControls();
      return this.Controls.OfType<VScrollBar>().FirstOrDefault();
    }

    private MyLabelBoldControl getCaption()
    {
      checkCreateControls();
      return this.Controls.OfType<MyLabelBoldControl>().FirstOrDefault();
    }

    [Category("Appearance")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ScrollableControl WorkingArea
    {
      get
      {
        return getScrollableControl();
      }
    }

    private MyXtraScrollableHelperControl getScrollableControl()
    {
      checkCreateControls();
      return this.Controls.OfType<MyXtraScrollableHelperControl>().FirstOrDefault();
    }

    private void updateExternalScroll()
    {
      var externalVScroll = getVScrollBar();
      var scrollableControl = getScrollableControl();

      // The need for a bar is judged by the sum of the children's heights, whatever their
      // positions or gaps. For example, children of 100, 150 and 80 give 330, which exceeds a
      // 207-pixel area, so the bar is shown.
      var realChildrenHeight = scrollableControl.Controls.Cast<Control>().Sum(ctrl => ctrl.Height);
      var isScrollNeeded = realChildrenHeight > scrollableControl.Height;
      if (isScrollNeeded)
      {
        externalVScroll.Minimum = 0;
        // The range covers the whole content height, and one page step equals the visible height.
        // In the example that is Maximum 330 and LargeChange 207.
        externalVScroll.Maximum = realChildrenHeight;
        externalVScroll.Visible = true;
        externalVScroll.LargeChange = scrollableControl.Height;
      }
      else
      {
        externalVScroll.Visible = false;
      }
    }

    private void resizeContent()
    {
      var scrollableControl = (Control)getScrollableControl();
      var vScroll = getVScrollBar();
      // The width is subtracted only while the bar is visible, so a hidden bar gives the area its
      // full width.
      var vScrollWidth = vScroll != null && vScroll.Visible ? vScroll.Width : 0;

      scrollableControl.Left = left;
      scrollableControl.Top = top;
      // With a 400-pixel client width and a 17-pixel visible bar, the width is 400 − 31 − 30 − 17
      // = 322.
      scrollableControl.Width = this.ClientRectangle.Width - left - right - vScrollWidth;
      scrollableControl.Height = this.ClientRectangle.Height - top - bottom;
    }

    private void hScrollBar1_ValueChanged(object sender, EventArgs e)
    {
      var vScroll = getVScrollBar();
      // Only the vertical position follows the bar. The horizontal position is always reset to 0.
      getScrollableControl().AutoScrollPosition = new Point(0, vScroll.Value);
    }

    protected override void OnResize(EventArgs eventargs)
    {
      base.OnResize(eventargs);
      // The bar is updated before resizing, because resizeContent reads its visibility to work out
      // the area's width.
      updateExternalScroll();
      resizeContent();
    }
  }
}
