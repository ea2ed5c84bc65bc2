/*
 * A skin element painter that shifts button captions by the owner's InternalCaptionOffset before
 * the skin draws them; with no owner, captions stay in place.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using System.Drawing;

namespace SolsaRel.Skinning.CustomButton.Normal
{
  public class MySkinElementPainter : SkinElementPainter
  {
    private readonly IMyButtonOffsetsProvider _owner;

    public MySkinElementPainter( IMyButtonOffsetsProvider owner )
    {
      _owner = owner;
    }

    public override void DrawCaption( ObjectInfoArgs e, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format )
    {
      if( _owner != null )
      {
        // Rectangle is a value type, so only this local copy moves. An offset of (2, -1) draws the
        // caption 2 pixels right and 1 pixel up.
        bounds.Offset( _owner.InternalCaptionOffset );
      }
      base.DrawCaption( e, caption, font, brush, bounds, format );
    }
  }
}
