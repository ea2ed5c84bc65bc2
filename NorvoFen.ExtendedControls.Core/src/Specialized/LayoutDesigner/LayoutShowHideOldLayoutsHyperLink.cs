/*
 * A skinned hyperlink that toggles whether old layouts are shown. It switches between a collapsed
 * state (ShowOldLayouts text) and an expanded one (HideOldLayouts text), each with its own tinted
 * SVG arrow, and right-aligns itself in its parent. The skin fixes colors and font, so assigned
 * colors are discarded. The start state is collapsed but is applied only in OnCreateControl. Each
 * IsCollapsed assignment then reconfigures the link and raises ExpandCollapseChanged, except while
 * paused or from inside a handler of that event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Properties;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using EltaTor.Tools.Imaging;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner
{
  public class LayoutShowHideOldLayoutsHyperLink : MyColoredHyperLinkEdit, IEventPausable
  {
    public LayoutShowHideOldLayoutsHyperLink()
    {
      // Writing the field directly keeps construction free of events and of positioning work while
      // no parent exists yet.
      _isCollapsed = true;
      if (!DesignModeHelper.IsDesignMode)
      {
        BackColor = MyBackColor;
        ForeColor = MyForeColor;
      }
      Properties.AllowGlyphSkinning = DefaultBoolean.False;
      // The handler below is the only reaction to a click; it flips IsCollapsed.
      OpenLink += layoutExpandCollapseHyperLink_OpenLink;
    }

    private Color MyForeColor => ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.ShowMoreLessTextColorNormal;

    private Color MyBackColor => ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor;

    protected override Font MyFont => ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.ShowMoreLessFont;

    /// <summary>
    /// A fixed 20 pixels is added on top of the base width calculation, and that Width feeds
    /// positionInParent.
    /// </summary>
    protected override int GetAddToWidth(int currentWidth)
    {
      return base.GetAddToWidth(currentWidth) + 20;
    }

    private void layoutExpandCollapseHyperLink_OpenLink(object sender, OpenLinkEventArgs e)
    {
      IsCollapsed = !IsCollapsed;
      // Handling the event suppresses the hyperlink's default open behaviour.
      e.Handled = true;
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // UseForeColor must be on for the appearance color to apply; configuring the state here lets
      // positioning use the parent that now may exist.
      Properties.Appearance.ForeColor = MyForeColor;
      Properties.Appearance.Options.UseForeColor = true;
      configureForCurrentState();
    }

    private void configureForCurrentState()
    {
      if (_isCollapsed)
      {
        configureForBeingCollapsed();
      }
      else
      {
        configureForBeingExpanded();
      }
    }

    private void configureForBeingCollapsed()
    {
      Properties.AllowGlyphSkinning = DefaultBoolean.False;
      // Collapsed pairs ShowOldLayouts with the image from getCollapseImage, which renders
      // OldLayoutsShowSvgImage; expanded pairs HideOldLayouts with OldLayoutsHideSvgImage.
      Text = Resources.ShowOldLayouts;
      Properties.Image = getCollapseImage();
      Properties.ImageAlignment = HorzAlignment.Near;
      positionInParent();
    }

    private void configureForBeingExpanded()
    {
      Properties.AllowGlyphSkinning = DefaultBoolean.False;
      Text = Resources.HideOldLayouts;
      Properties.Image = getExpandImage();
      Properties.ImageAlignment = HorzAlignment.Near;
      positionInParent();
    }

    private Image getExpandImage()
    {
      // Each arrow is cached under its own key naming this class, tinted with
      // ShowMoreLessImageColorNormal by the render lambda.
      return ProducerSkinManager.Instance.GetCachedSvgImage(
        "LayoutShowHideOldLayoutsHyperLink.ExpandImage",
        () => SvgHelper.RenderSvgToImage(
          ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.OldLayoutsHideSvgImage,
          new SvgHelperRenderInformation()
          {
            Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.ShowMoreLessImageColorNormal
          }));
    }

    private Image getCollapseImage()
    {
      return ProducerSkinManager.Instance.GetCachedSvgImage(
        "LayoutShowHideOldLayoutsHyperLink.CollapseImage",
        () => SvgHelper.RenderSvgToImage(
          ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutDesignerResourcesHolder.OldLayoutsShowSvgImage,
          new SvgHelperRenderInformation()
          {
            Colorize = ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.ShowMoreLessImageColorNormal
          }));
    }

    private void positionInParent()
    {
      Control parentControl = Parent;
      if (parentControl != null)
      {
        // Right-aligns with an 18-pixel gap: a parent client area ending at 500 and a link 150
        // wide give Left 332. With no parent the position stays as it is.
        int targetXLocation = parentControl.ClientRectangle.Right - Width - DistanceX;
        Left = targetXLocation;
      }
    }

    /// <summary>
    /// Guards ExpandCollapseChanged against re-entry: an assignment made by a handler changes state
    /// and look but raises no nested event.
    /// </summary>
    private bool _isInsideIsCollapsed;

    public event EventHandler ExpandCollapseChanged;

    public void Toggle()
    {
      IsCollapsed = !IsCollapsed;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsCollapsed
    {
      get
      {
        return _isCollapsed;
      }

      set
      {
        // No equality check: assigning the current value reconfigures the link and raises the
        // event again.
        _isCollapsed = value;
        configureForCurrentState();

        if (!_isInsideIsCollapsed)
        {
          _isInsideIsCollapsed = true;
          try
          {
            EventHandler handler = ExpandCollapseChanged;
            if (handler != null)
            {
              if (!EventsPaused)
              {
                handler(this, EventArgs.Empty);
              }
            }
          }
          finally
          {
            _isInsideIsCollapsed = false;
          }
        }
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override string Text
    {
      get
      {
        return base.Text;
      }

      set
      {
        base.Text = value;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override object EditValue
    {
      get
      {
        return base.EditValue;
      }

      set
      {
        base.EditValue = value;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
      get
      {
        return MyBackColor;
      }

      set
      {
        // Whatever is assigned, the base receives the skin's background color; the getter returns
        // that color as well.
        base.BackColor = MyBackColor;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color ForeColor
    {
      get
      {
        return MyForeColor;
      }

      set
      {
        base.ForeColor = MyForeColor;
      }
    }
    private bool _isCollapsed;

    public bool EventsPaused { get; set; }

    /// <summary>
    /// Pixel gap kept to the parent's right client edge.
    /// </summary>
    private const int DistanceX = 18;
  }
}
