/*
 * A footer button that never takes focus and always skins its glyph. Outside design mode it hides
 * the focus rectangle and leaves the tab order, and it always uses the dialog button font.
 * AllowFocus and AllowGlyphSkinning ignore assignments and report fixed values. Outside design
 * mode its view info is the footer-specific one, which paints with the footer skin element.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomButton.Footer
{
  [Designer( typeof( MyButtonCustomerDesigner ) )]
  public class MyFormFooterSimpleButton : SimpleButton, IMyButtonOffsetsProvider
  {
    public Point InternalImageOffset { get; set; }
    /// <summary>
    /// Read by MySkinElementPainter to shift the caption when it is drawn.
    /// </summary>
    public Point InternalCaptionOffset { get; set; }

    protected override Padding DefaultMargin
    {
      get
      {
        return MySimpleButton.ButtonDefaultMargin;
      }
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();

      // This uses the control's own DesignMode check, while CreateViewInfo below uses
      // DesignModeHelper.IsDesignMode.
      if( !DesignMode )
      {
        ShowFocusRectangle = DefaultBoolean.False;
        TabStop = false;
      }

      Appearance.Font = SkinHelper.DialogButtonFont;
      AllowGlyphSkinning = DefaultBoolean.True;
      AllowFocus = false;
    }

    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.CreateViewInfo();
      }

      return new MyFormFooterSimpleButtonViewInfo( this );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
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
}
