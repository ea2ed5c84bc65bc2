/*
 * Hosts a single LayoutSelectContentControl child inside a skinned scrollable control and exposes
 * the child's layout list through a small API. The child is created on demand by
 * ensureChildControls, which every public member and OnCreateControl call first, so callers can
 * add layouts or query the selection before the control is shown. The child's events are raised
 * again by this control with itself as sender. The child's width is kept 17 pixels less than this
 * control's width, both on creation and on every resize.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend
{
  public partial class LayoutSelectionControl : MyScrollableControl
  {
    /// <summary>
    /// Gibt die als Vorschlag ideale Breite zurück, um zwei Layouts nebeneinander zu zeigen.
    /// </summary>
    public static Int32 WidthToFitTwoLayouts
    {
      get
      {
        // Three 18-pixel gaps around two tile widths; if the tile width were 200, the result would
        // be 54 + 400 = 454.
        return
            18
            + DimensionInfos.OneLayoutBlockWidth
            + 18
            + DimensionInfos.OneLayoutBlockWidth
            + 18
            ;
      }
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public LayoutSelectionControl()
    {
      // In design mode the default styles stay in place and the control is not forced to be
      // focusable or visible; the background colour is applied in both cases.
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
      }

      // base.BackColor is set directly because the overridden setter below ignores its value.
      base.BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor;
    }

    /// <summary>
    /// Erzwingt das Anzeigen/Haben des Fokus.
    /// </summary>
    public void SelectAndFocus()
    {
      this.Select();
      this.Focus();
      // The child has to exist before it can take focus; without it getLayoutListControl would
      // return null and the following calls would throw.
      this.ensureChildControls();
      this.getLayoutListControl().Select();
      this.getLayoutListControl().Focus();
    }

    /// <summary>
    /// Standard-Padding.
    /// </summary>
    protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

    /// <summary>
    /// Client-Control erhalten.
    /// </summary>
    /// <returns>Client-Control.</returns>
    LayoutSelectContentControl getLayoutListControl()
    {
      // Returns the first child of this type, or null before ensureChildControls has run.
      var list = Controls.OfType<LayoutSelectContentControl>();
      return list.FirstOrDefault();
    }

    /// <summary>
    /// Client-Control sicherstellen.
    /// </summary>
    void ensureChildControls()
    {
      ensureChildControlLayoutList();
    }

    /// <summary>
    /// Layouts hinzufügen.
    /// </summary>
    /// <param name="showSelectButton">Auswahl-Button einfügen?</param>
    /// <param name="infos">Infos.</param>
    public void AddLayouts(
      Boolean showSelectButton,
      params BaseLayoutInfo [] infos
      )
    {
      ensureChildControls();
      var list = this.getLayoutListControl();
      list.AddLayouts(showSelectButton, infos);
      // After every addition the first layout is selected again.
      list.SelectFirst(false);
    }

    /// <summary>
    /// Anzahl an Layouts.
    /// </summary>
    public Int32 ElementCount
    {
      get
      {
        this.ensureChildControls();
        return this.getLayoutListControl().ElementCount;
      }
    }

    /// <summary>
    /// Layout gefragt.
    /// </summary>
    /// <returns>Layout/Null.</returns>
    public BaseLayoutInfo GetSelectedLayout()
    {
      ensureChildControls();
      var list = this.getLayoutListControl();
      return list.GetSelectedLayout();
    }

    /// <summary>
    /// Erstes Erzeugen.
    /// </summary>
    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ensureChildControls();
    }

    /// <summary>
    /// Update ausgelöst.
    /// </summary>
    public event EventHandler NeedUpdateUI;

    /// <summary>
    /// Doppelklick.
    /// </summary>
    public event EventHandler<LayoutItemEventArgs> LayoutDoubleClick;

    /// <summary>
    /// Selected-Button geklickt.
    /// </summary>
    public event EventHandler<LayoutItemEventArgs> LayoutSelectClick;

    /// <summary>
    /// Preview-Button geklickt.
    /// </summary>
    public event EventHandler<LayoutItemEventArgs> LayoutPreviewClick;

    /// <summary>
    /// Client-Control erzeugen.
    /// </summary>
    void ensureChildControlLayoutList()
    {
      var first = getLayoutListControl();
      // Creates a child only when none exists, so the many callers can run this repeatedly without
      // adding duplicates.
      if (first == null)
      {
        var temp = new LayoutSelectContentControl
        {
          TabIndex = 0,
          Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
          Width = this.Width - 17,
          Left = 0,
          Top = 0
        };

        // Each handler raises the event again with this control as sender and passes the child's
        // event data through unchanged.
        temp.NeedUpdateUI += (sender, e) =>
        {
          this.NeedUpdateUI?.Invoke(this, e);
        };

        temp.LayoutDoubleClick += (sender, e) =>
        {
          this.LayoutDoubleClick?.Invoke(this, e);
        };

        temp.LayoutSelectClick += (sender, e) =>
        {
          this.LayoutSelectClick?.Invoke(this, e);
        };

        temp.LayoutPreviewClick += (sender, e) =>
        {
          this.LayoutPreviewClick?.Invoke(this, e);
        };

        Controls.Add(temp);
      }
    }

    /// <summary>
    /// Grösse geändert.
    /// </summary>
    /// <param name="e">EventArgs.</param>
    [SuppressMessage("ReSharper", "FunctionComplexityOverflow")]
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      // Size changes before the control has a parent are skipped; in that case the child takes its
      // width from this control when it is created.
      if (this.Parent != null)
      {
        ensureChildControls();
        var layoutListControl = this.getLayoutListControl();
        if (layoutListControl != null)
        {
          // bis auf links und rechts den gesamten Platz erhalten
          layoutListControl.Width = this.Width - 17;
        }
      }
    }

    /// <summary>
    /// Hintergrund-Farbe.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
      // Getter and setter both use AppearanceInfos.BackgroundColor, so any assigned colour has no
      // effect; the property is also hidden from the designer and the editor.
      get => AppearanceInfos.BackgroundColor;
      set => base.BackColor = AppearanceInfos.BackgroundColor;
    }

    protected override void OnPaint(
        PaintEventArgs e
        )
    {
      base.OnPaint(e);

      if (DesignModeHelper.IsDesignMode)
      {
        // Gestrichelte Client-Area als Veranschaulichung seiner Position
        using (var hatch1 = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
        using (var tempPenDarkGray = new Pen(hatch1))
        {
          var registerClientArea = ClientRectangle;
          // Shrinks the rectangle by one pixel on each side so the right and bottom edges of the
          // dashed outline stay inside the client area.
          registerClientArea.Inflate(-1, -1);
          e.Graphics.DrawRectangle(tempPenDarkGray, registerClientArea);
        }
      }
    }
  }
}
