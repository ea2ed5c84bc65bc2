/*
 * Hosts a single LayoutSelectContentControl child and presents it as one scrollable control: it
 * creates the child on demand, keeps the child's width tied to its own, and passes layout,
 * selection and focus calls straight through. Each public member that needs the child calls
 * ensureChildControls first, so the child exists whether or not OnCreateControl has run yet.
 * Events from the child are raised again with this control as sender. The background colour comes
 * from the current skin, and in the designer the control draws a dashed frame.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend;

public partial class LayoutSelectionControl : MyScrollableControl
{
  #region Static Data Members

  /// <summary>
  /// Gets the width to fit two layouts.
  /// </summary>
  public static int WidthToFitTwoLayouts =>
    10 +
    DimensionInfos.OneLayoutBlockWidth +
    -30 +
    DimensionInfos.OneLayoutBlockWidth +
    10 +
    17;

  #endregion

  #region Constructors and Destructors

  /// <summary>
  /// Outside design mode this turns on double-buffered user painting with redraw on resize, makes
  /// the control focusable and sets its colour from the skin; in the designer none of it runs.
  /// </summary>
  public LayoutSelectionControl()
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
      SetStyle(ControlStyles.Selectable, true);
      UpdateStyles();
      Enabled = true;
      Visible = true;
      TabStop = true;
      BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor;
    }
  }

  public void HideTooltips()
  {
    // The null-conditional call means this never creates the child; with no child it does nothing.
    var layoutList = getLayoutListControl();
    layoutList?.HideTooltips();
  }

  public void SelectAndFocus()
  {
    Select();
    Focus();
    // The child is created only after this control has taken focus, and is then given selection
    // and focus itself so keyboard input reaches the list.
    ensureChildControls();
    getLayoutListControl().Select();
    getLayoutListControl().Focus();
  }

  protected override Padding DefaultMargin
  {
    get { return new Padding(0, 0, 0, 0); }
  }

  private LayoutSelectContentControl getLayoutListControl()
  {
    // Returns the first child of that type, or null until ensureChildControlLayoutList has run.
    return Controls.OfType<LayoutSelectContentControl>().FirstOrDefault();
  }

  private void ensureChildControls()
  {
    ensureChildControlLayoutList();
  }

  public void AddLayouts(params BaseLayoutInfo[] infos)
  {
    ensureChildControls();
    getLayoutListControl().AddLayouts(infos);
    getLayoutListControl().SelectFirst(false);
  }

  public int ElementCount
  {
    get
    {
      ensureChildControls();
      return getLayoutListControl().ElementCount;
    }
  }

  public BaseLayoutInfo GetSelectedLayout()
  {
    ensureChildControls();
    return getLayoutListControl().GetSelectedLayout();
  }

  protected override void OnCreateControl()
  {
    base.OnCreateControl();

    ensureChildControls();
  }

  private void ensureChildControlLayoutList()
  {
    // The list is created only when none exists, so repeated calls are harmless. Anchored top,
    // left and right, it stretches in width with the host but not in height; OnSizeChanged sets
    // the width, and for an empty list also the height, by hand.
    if (getLayoutListControl() == null)
    {
      var list = new LayoutSelectContentControl
                 {
                   TabIndex = 0,
                   Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                   Width = (Width) - 17,
                   Left = 0,
                   Top = 0
                 };
      // These handlers are attached once, at creation, and re-raise each child event from this
      // control, so subscribers see this control as sender.
      list.NeedUpdateUI += (_, _) => { NotifyNeedUpdateUI(); };
      list.LayoutDoubleClick += (_, e) => { LayoutDoubleClick?.Invoke(this, e); };
      list.LayoutSelectClick += (_, e) => { LayoutSelectClick?.Invoke(this, e); };
      list.LayoutPreviewClick += (_, e) => { LayoutPreviewClick?.Invoke(this, e); };
      list.RightClickOnItem += (_, e) => { LayoutRightClick?.Invoke(this, e); };

      Controls.Add(list);
    }
  }

  protected override void OnSizeChanged(EventArgs e)
  {
    base.OnSizeChanged(e);

    // Runs only once a parent is set: the list stays 17 pixels narrower than this control, and an
    // empty list is stretched to the full client height.
    if (Parent != null)
    {
      ensureChildControls();
      var list = getLayoutListControl();
      if (list != null)
      {
        list.Width = (Width) - 17;
        if (list.ElementCount <= 0)
        {
          list.Height = ClientSize.Height;
        }
      }
    }
  }

  /// <summary>
  /// Gets or sets the background color value.
  /// </summary>
  [Browsable(false)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public override Color BackColor
  {
    get { return ProducerSkinManager.Instance.CurrentSkin.LayoutSelectionAppearanceInfos.BackgroundColor; }
    // The setter ignores the value passed and stores the skin's layout-selection background
    // colour, and the getter always reads that colour, so BackColor follows the current skin.
    set { base.BackColor = ProducerSkinManager.Instance.CurrentSkin.LayoutSelectionAppearanceInfos.BackgroundColor; }
  }

  public string EmptyText { get; set; } = "Keine Elemente vorhanden";

  protected override void OnPaint(PaintEventArgs e)
  {
    base.OnPaint(e);
    
    // In the designer, draws only a dashed frame inset by one pixel on each side.
    if (DesignModeHelper.IsDesignMode)
    {
      using var brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark);
      using var pen = new Pen(brush);
      // Draw own forms border
      var ownFormsRect = ClientRectangle;
      ownFormsRect.Inflate(-1, -1);
      e.Graphics.DrawRectangle(pen, ownFormsRect);
    }
  }

  #endregion
}
