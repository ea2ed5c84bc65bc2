/*
 * A decorator painter that hands button drawing to a wrapped painter and draws its own focus
 * rectangle in the skin's dialog button focus colors. It picks the hover color while the button is
 * hot and the normal color otherwise.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal
{
  public class MyDropDownButtonPainter : DropDownButtonPainter
  {
    private readonly DropDownButton _owner;

    public MyDropDownButtonPainter(EditorButtonPainter getPainter, DropDownButton owner)
      : base(getPainter)
    {
      _owner = owner;
    }

    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      // Prefers the owner's view-info state and falls back to the paint args' state when no owner
      // was given.
      var state = _owner?.GetViewInfo().State ?? e.State;
      // Moves the rectangle one pixel left and one down and makes it two pixels shorter, while
      // subtracting -2 widens it by two. For example, an 80x24 rectangle at (10,5) becomes 82x22
      // at (9,6).
      rect.Offset(-1, 1);
      rect.Height -= 2;
      rect.Width -= -2;
      var cfg = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos;
      e.Paint.DrawFocusRectangle(e.Graphics, rect,
        state.HasFlag(ObjectState.Hot) ? cfg.DialogButtonFocusRectangleHoverColor : cfg.DialogButtonFocusRectangleNormalColor, Color.Empty);
    }
  }
}
