/*
 * Builds a grouped panel whose children are created lazily, on handle creation or on first use of
 * any getter: a right-docked VScrollBar, a bold caption label and a MyXtraScrollableHelperControl
 * inset by the four margin constants. Callers put content into the inner control through
 * WorkingArea. Each child added to it, and each resize of the panel, recomputes the external
 * scrollbar's range from the summed child heights. The inner control then narrows by the bar's
 * width while the bar is visible, and moving the bar sets the inner control's AutoScrollPosition.
 * Each child is found again by type, so the panel expects one child of each kind.
 */
namespace SolsaRel.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
  using System;
  using System.Linq;
  using System.Windows.Forms;
  using System.ComponentModel;
  using SolsaRel.Skinning.CustomLabelEdit;

  /// <summary>
  /// <para>
  /// Ein Panel das sich von unten/rechts halten kann. Die untere und rechte
  /// Linie "schwebt", welches über Padding/Margins gelöst wird. Grund: so können
  /// auch Pfeile an den Dialog angehängt werden.
  /// </para>
  /// <para>Der Inhalt wird scrolling wenn er zu groß ist.</para>
  /// <para>
  /// Avoidable problems:
  /// If you try to set the AutoScroll property to True on a ScrollableControl and
  ///  this control does not have a visible BorderStyle and no child controls are
  ///  docked to the edges of the control, setting AutoScroll to True will have no
  ///  effect.
  /// </para>
  /// </summary>
  [Designer(typeof(TestControlDesigner))]
  public class MyScrollableGroupControlForArrowDialogs : Panel
  {

    // den scroll-bar an den rand
    // das ding soll eine groupbox simulieren

    private ScrollHelper _sh;

    /// <summary>
    /// Pixel gaps between the panel's client edges and the inner working area; the caption sits in
    /// the larger top gap, at x = 32 and y = 63 - 36 = 27.
    /// </summary>
    const int left = 31;
    const int top = 63;
    const int right = 30;
    const int bottom = 30;


    protected override void OnHandleCreated(EventArgs e)
    {
      // Children are built before the base creates the handle, so they exist by the time the
      // handle does.
      checkCreateControls();

      base.OnHandleCreated(e);
    }

    private void checkCreateControls()
    {
      // Any direct child, of any type, counts as already built, so the body runs once per panel
      // and the getters can call this freely.
      if (this.Controls.Count > 0)
      {
        return;
      }

      // vscrollbar
      VScrollBar vScroll = new VScrollBar();
      vScroll.Dock = DockStyle.Right;
      vScroll.ValueChanged += new EventHandler(hScrollBar1_ValueChanged);
      this.Controls.Add(vScroll);

      MyLabelBoldControl caption = new MyLabelBoldControl { Left = left + 1, Top = top - 36 };
      this.Controls.Add(caption);


      // Starting bounds for a 400x300 client area: Left 31, Top 63, Width 400 - 31 - 30 = 339,
      // Height 300 - 63 - 30 = 207.
      var scrollHelper = new MyXtraScrollableHelperControl
      {
        Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        Left = left,
        Top = top,
        Width = this.ClientRectangle.Width - left - right,
        Height = this.ClientRectangle.Height - top - bottom
      };
      // Adding a child updates both the scroll range and the size; a scrollbar pass inside the
      // inner control only resizes it.
      scrollHelper.ControlAdded += ScrollableControl_ControlAdded;
      scrollHelper.ScrollbarChanged += ScrollableControl_ScrollbarChanged;

      this.Controls.Add(scrollHelper);


      // 2016-11-24
      _sh = new ScrollHelper(scrollHelper);
      _sh.EnableScrollOnMouseWheel();

    }

    private void ScrollableControl_ScrollbarChanged(object sender, ScrollbarChangedEventArgs e)
    {
      // ImageListView steuerung dynamische anzeige
      resizeContent();
    }

    private void ScrollableControl_ControlAdded(object sender, ControlEventArgs e)
    {
      updateExternalScroll();

      // vscroll -> content
      resizeContent();
    }

    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Localizable(true)]
    public override string Text
    {
      get
      {
        return _text;
      }
      set
      {
        _text = value;

        // Setting Text can itself trigger creation of the children through getCaption, even before
        // the handle exists.
        var c = getCaption();
        if (c != null)
        {
          // The caption shows an uppercased copy and null becomes empty, while the getter returns
          // the value exactly as it was set.
          c.Text = (value ?? string.Empty).ToUpper();
        }
      }
    }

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

    private string _text;

    /// <summary>
    /// Content serialization makes the designer persist the children of the inner control, not the
    /// property itself.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("Appearance")]
    public ScrollableControl WorkingArea
    {
      // needs [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      // def syntax: myctrl.add(arrow1) http://stackoverflow.com/questions/36844313/what-to-override-to-make-custom-composite-control-persistent-on-the-form-as-par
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

    /// <summary>
    /// Must run before resizeContent, which reads the scrollbar's Visible flag to decide the width.
    /// </summary>
    private void updateExternalScroll()
    {
      var vController = getVScrollBar();
      var sc = getScrollableControl();

      // wieviel content-höhe üprzuladen?
      int contentHeightTotal = sc.Controls.Cast<Control>().
        Sum(ctrl => ctrl.Height);

      // display?
      if (contentHeightTotal > sc.Height)
      {
        vController.Minimum = 0;
        // Example: three 100-pixel children in a 207-pixel area give a range of 0..300 with
        // LargeChange 207; a WinForms scrollbar then reaches at most 300 - 207 + 1 = 94.
        vController.Maximum = contentHeightTotal;
        vController.Visible = true;

        // wieviel anzeigen?
        vController.LargeChange = sc.Height;
      }
      else
      {
        vController.Visible = false;
      }

    }

    private void resizeContent()
    {
      // The cast picks Control's Left/Top/Width/Height setters for the inner control.
      var sc = (Control)getScrollableControl();
      var vController = getVScrollBar();

      // 2016-11-25 vContr-width... muss dschoin geupdated sein
      int vControllerWidth = vController != null && vController.Visible ?
        vController.Width :
        0;

      sc.Left = left;
      sc.Top = top;
      // With a visible 17-pixel bar, the 339 from the example shrinks to 322.
      sc.Width = this.ClientRectangle.Width - left - right - vControllerWidth;
      sc.Height = this.ClientRectangle.Height - top - bottom;
    }

    private void hScrollBar1_ValueChanged(object sender, EventArgs e)
    {
      var workingArea = getScrollableControl();

      // The scrollbar value is used directly as the vertical pixel offset; the horizontal offset
      // is always 0.
      workingArea.AutoScrollPosition = new System.Drawing.Point(0, getVScrollBar().Value);
    }


    protected override void OnResize(EventArgs eventargs)
    {
      // The base runs first so that ClientRectangle already holds the new size when the bounds are
      // recomputed.
      base.OnResize(eventargs);
      updateExternalScroll();

      // vscroll -> content
      resizeContent();
    }


  }


}
