/*
 * Paints the dialog button. It fixes the text color, offsets the glyph by the owner's
 * InternalImageOffset and draws it without the selected state. Captions are routed through
 * MySkinElementPainter. It also draws its own focus rectangle, whose color follows the owner's
 * hover state.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;

namespace SolsaRel.Skinning.CustomButton.Normal
{
  public class MySimpleButtonSkinEditorPainter : SkinEditorButtonPainter
  {
    private readonly MySimpleButton _owner;

    public MySimpleButtonSkinEditorPainter( ISkinProvider provider, MySimpleButton owner )
      : base( provider )
    {
      _owner = owner;
      // Rebuilt here once _owner is assigned, so the element painter it holds receives the owner
      // and its caption offset.
      fButtonPainter = doCreatePainter();
    }

    protected override Color GetForeColor( EditorButtonObjectInfoArgs e )
    {
      // The color is the same for every state.
      return SkinHelper.DialogButtonTextColor;
    }

    protected override void DrawKindImage( EditorButtonObjectInfoArgs e, Rectangle rect )
    {
      if( _owner != null )
      {
        rect.Offset( _owner.InternalImageOffset );
      }

      // Selected is cleared only for the base glyph draw and then restored, so later drawing still
      // sees the original state.
      bool hadSelection = e.State.HasFlag( ObjectState.Selected );

      e.State &= ~ObjectState.Selected;
      base.DrawKindImage( e, rect );

      if( hadSelection )
      {
        e.State |= ObjectState.Selected;
      }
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

    protected override void DrawFocusRect( EditorButtonObjectInfoArgs e, Rectangle rect )
    {
      if( ( _owner == null ) || _owner.WantDrawFocusRectangle )
      {
        // When there is an owner, the state comes from the owner's view info rather than from the
        // arguments. Trace: a rectangle at (10, 10) sized 80 by 20 becomes (9, 11) sized 82 by 18.
        ObjectState state = _owner == null ? e.State : _owner.GetViewInfo().State;

        rect.Offset( -1, 1 );
        rect.Height -= 2;
        rect.Width -= -2;

        Color color = state.HasFlag( ObjectState.Hot )
          ? SkinHelper.DialogButtonFocusRectangleHoverColor
          : SkinHelper.DialogButtonFocusRectangleNormalColor;
        e.Paint.DrawFocusRectangle( e.Graphics, rect, color, Color.Empty );
      }
    }
  }
}
