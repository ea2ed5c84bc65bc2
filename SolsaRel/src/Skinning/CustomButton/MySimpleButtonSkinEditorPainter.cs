/*
 * Skinned button painter for MySimpleButton. It draws the focus rectangle in the skin helper's
 * focus colour, shifted down and shortened by one pixel, when the owning button asks for one.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using SolsaRel.General.ExtendedWindows;
using DevExpress.Skins;

namespace SolsaRel.Skinning.CustomButton
{
  public class MySimpleButtonSkinEditorPainter : SkinEditorButtonPainter
  {
    #region Fields

    private readonly MySimpleButton _owner;

    #endregion

    #region Constructors

    public MySimpleButtonSkinEditorPainter(ISkinProvider provider, MySimpleButton owner) : base(provider)
    {
      _owner = owner;
    }

    #endregion

    #region Overrides

    protected override void DrawFocusRect(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      // Without an owner the focus rectangle is always drawn; with one, its WantDrawFocusRectangle
      // decides.
      if (_owner == null || _owner.WantDrawFocusRectangle)
      {
        // Default message: Allerdings schon versetzt.
        rect.Offset(0, 1);
        // Shortening by one pixel after the shift keeps the bottom edge where it was.
        rect.Height -= 1;
        e.Paint.DrawFocusRectangle(e.Graphics, rect, SkinHelper.ButtonFocusRectangleColor, Color.Empty);
      }
    }

    #endregion
  }
}
