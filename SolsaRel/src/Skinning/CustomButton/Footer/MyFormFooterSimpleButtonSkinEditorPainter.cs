/*
 * Paints footer buttons with the footer element from the active common skin. The text color comes
 * from the footer check-button painter, based on the owner's current state. No focus rectangle is
 * drawn, and the glyph is drawn with the selected state cleared.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;

namespace SolsaRel.Skinning.CustomButton.Footer
{
  public class MyFormFooterSimpleButtonSkinEditorPainter : SkinEditorButtonPainter
  {
    private readonly MyFormFooterSimpleButton _owner;

    public MyFormFooterSimpleButtonSkinEditorPainter( ISkinProvider provider, MyFormFooterSimpleButton owner )
      : base( provider )
    {
      _owner = owner;
      // Rebuilt once _owner is set, so the caption element painter receives the owner.
      fButtonPainter = doCreatePainter();
    }

    protected override ObjectPainter CreatePainter()
    {
      return doCreatePainter();
    }

    private ObjectPainter doCreatePainter()
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.CreatePainter();
      }

      return new MySkinElementPainter( _owner );
    }

    protected override Color GetForeColor( EditorButtonObjectInfoArgs e )
    {
      // The owner is dereferenced here, so this painter needs a non-null owner to draw text.
      return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor( _owner.GetViewInfo().State );
    }

    protected override SkinElement GetSkinElement( EditorButtonObjectInfoArgs e, ButtonPredefines kind )
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.GetSkinElement( e, kind );
      }

      // The kind argument is ignored: every button kind gets the same footer element.
      return CommonSkins.GetSkin( DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel )
        ["ButtonRalvenorFooter"];
    }

    protected override void DrawFocusRect( EditorButtonObjectInfoArgs e, Rectangle rect )
    {
    }

    /// <summary>
    /// Unlike the dialog button painter, no image offset is applied. Only the selected flag is
    /// cleared and restored around the base draw.
    /// </summary>
    protected override void DrawKindImage( EditorButtonObjectInfoArgs e, Rectangle rect )
    {
      bool hadSelection = e.State.HasFlag( ObjectState.Selected );

      e.State &= ~ObjectState.Selected;
      base.DrawKindImage( e, rect );

      if( hadSelection )
      {
        e.State |= ObjectState.Selected;
      }
    }
  }
}
