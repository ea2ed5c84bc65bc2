/*
 * Builds a checkable button for one page template entry, sized and coloured from the owning
 * selection control's Dimensions, together with the view info and painter that draw it. Outside
 * design mode the button creates a PageTemplateButtonViewInfo, whose GetButtonPainter returns a
 * PageTemplateButtonSkinEditorPainter bound to the same button. Both look up the skin element
 * named by Dimensions.SkinElementName in the active default skin. The width is fixed once in the
 * constructor, and font, focus and trimming are applied when the control is created.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Specialized.PageTemplateSelection.Button
{
  [Designer(typeof(MyButtonCustomerDesigner))]
  public class PageTemplateButton : CheckButton, IMyButtonOffsetsProvider
  {

    internal PageTemplateElement AssociatedElement { get; }
    internal PageTemplateSelectionControl Owner { get; }

    /// <summary>
    /// The painter's DrawKindImage shifts the drawn image by this offset.
    /// </summary>
    public Point InternalImageOffset { get; set; }
    public Point InternalCaptionOffset { get; set; }

    /// <summary>
    /// Owner must not be null outside design mode, because the width calculation reads
    /// Owner.Dimensions at once.
    /// </summary>
    public PageTemplateButton(PageTemplateElement associatedElement, PageTemplateSelectionControl owner)
    {
      AssociatedElement = associatedElement;
      Owner = owner;

      if (DesignModeHelper.IsDesignMode == false)
      {
        calcButtonWidth();
      }
    }

    private void calcButtonWidth()
    {
      var d = Owner.Dimensions;

      Appearance.TextOptions.VAlignment = VertAlignment.Center;
      Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      Appearance.Options.UseTextOptions = true;

      Height = d.SelectedHeight;

      Padding = new Padding(0);
      Margin = new Padding(0);

      // Doubling each ampersand makes it show literally instead of marking a mnemonic; the
      // unescaped text is what gets measured below.
      Text = AssociatedElement.Text.Replace("&", "&&");

      Width = 10; // some small default width, otherwise the font sizes are incredibly big!

      Size sz = calcSize(AssociatedElement.Text);

      int buttonWidth;

      // A positive SelectedWidth gives every button the same width; otherwise the width is the
      // measured text plus SelectedPaddingX on both sides, so 80 px of text with padding 12 gives
      // 104.
      if (d.SelectedWidth > 0)
      {
        buttonWidth = d.SelectedWidth;
      }
      else
      {
        buttonWidth = sz.Width + d.SelectedPaddingX * 2;
      }

      Width = buttonWidth;
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();

      var d = Owner.Dimensions;

      // This is the same font that calcSize measured with.
      Appearance.Font = d.Font;

      AllowGlyphSkinning = DefaultBoolean.True;

      AllowFocus = false;
      TabStop = false;

      // Captions wider than a fixed SelectedWidth are cut with an ellipsis.
      Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
      Appearance.Options.UseTextOptions = true;
    }

    // Please note that this impact responsiveness!
    private Size calcSize(string text)
    {
      // Measures with a temporary Graphics from this control, which is disposed on return.
      using (Graphics g = CreateGraphics())
      {
        return DevExpress.Utils.Text.TextUtils.GetStringSize(g, text, Owner.Dimensions.Font);
      }
    }

    /// <summary>
    /// Design mode keeps the stock view info; at run time the custom one supplies the named skin
    /// element and the custom painter.
    /// </summary>
    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreateViewInfo();
      }

      return new PageTemplateButtonViewInfo(this);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override bool AllowFocus
    {
      get
      {
        return false;
      }
      set
      {
        base.AllowFocus = false;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new DefaultBoolean AllowGlyphSkinning
    {
      get
      {
        return DefaultBoolean.True;
      }
      set
      {
        base.AllowGlyphSkinning = DefaultBoolean.True;
      }
    }

  }



  public class PageTemplateButtonSkinEditorPainter : SkinEditorButtonPainter
  {
    private readonly PageTemplateButton _owner;

    /// <summary>
    /// _owner is set only after the base constructor has run, so the inner painter is created again
    /// here once the owner is known.
    /// </summary>
    public PageTemplateButtonSkinEditorPainter(ISkinProvider provider, PageTemplateButton owner)
      : base(provider)
    {
      _owner = owner;

      fButtonPainter = doCreatePainter();
    }

    /// <summary>
    /// Rectangle is a struct passed by value, so offsetting it changes only where this image is
    /// drawn.
    /// </summary>
    protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      if (_owner != null)
      {
        rect.Offset(_owner.InternalImageOffset);
      }

      base.DrawKindImage(e, rect);
    }

    protected override DevExpress.Utils.Drawing.ObjectPainter CreatePainter()
    {
      return doCreatePainter();
    }

    private DevExpress.Utils.Drawing.ObjectPainter doCreatePainter()
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreatePainter();
      }

      return new MySkinElementPainter(_owner);
    }


    /// <summary>
    /// Picks one of four Dimensions colours from Checked and the view info's Hot flag; without an
    /// owner it falls back to the dialog button text colour.
    /// </summary>
    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
      if (_owner == null)
      {
        return SkinHelper.DialogButtonTextColor;
      }

      var c = _owner.Owner;

      var state = _owner.GetViewInfo().State;

      if (_owner.Checked)
      {
        if (state.HasFlag(DevExpress.Utils.Drawing.ObjectState.Hot))
        {
          return c.Dimensions.SelectedHoverTextColor;
        }

        return c.Dimensions.SelectedNormalTextColor;
      }

      if (state.HasFlag(DevExpress.Utils.Drawing.ObjectState.Hot))
      {
        return c.Dimensions.UnselectedHoverTextColor;
      }

      return c.Dimensions.UnselectedNormalTextColor;
    }

    /// <summary>
    /// Uses the element named by SkinElementName in the active default skin, whatever the button
    /// kind.
    /// </summary>
    protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, DevExpress.XtraEditors.Controls.ButtonPredefines kind)
    {
      if (DesignModeHelper.IsDesignMode || _owner == null)
      {
        return base.GetSkinElement(e, kind);
      }

      return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[_owner.Owner.Dimensions.SkinElementName];
    }

    /// <summary>
    /// Draws nothing, so no focus rectangle appears.
    /// </summary>
    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      return;
    }
  }


  public class PageTemplateButtonViewInfo : SimpleButtonViewInfo
  {
    private readonly PageTemplateButton _owner;

    public PageTemplateButtonViewInfo(PageTemplateButton owner)
      : base(owner)
    {
      this._owner = owner;
    }

    /// <summary>
    /// Always false, which turns off state-change animation for these buttons.
    /// </summary>
    public override bool AllowAnimation
    {
      get
      {
        return false;
      }
    }

    protected override SkinElement GetSkinElement(string commonElement)
    {
      if (DesignModeHelper.IsDesignMode || _owner == null)
      {
        return base.GetSkinElement(commonElement);
      }

      return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[_owner.Owner.Dimensions.SkinElementName];
    }

    /// <summary>
    /// Passes a null skin provider and builds a new painter on every call.
    /// </summary>
    protected override EditorButtonPainter GetButtonPainter()
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.GetButtonPainter();
      }

      return new PageTemplateButtonSkinEditorPainter(null, _owner);
    }

  }

}
