/*
 * Draws a drop-down button's focus rectangle in the skin helper's focus colour, one pixel lower
 * and one pixel shorter than the rectangle it is given.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using SolsaRel.General.ExtendedWindows;
using SolsaRel.Skinning;

namespace SolsaRel.Skinning.CustomDropDownButton
{
  public class MyDropDownButtonPainter : DropDownButtonPainter
  {
    #region Constructors

    public MyDropDownButtonPainter(DevExpress.XtraEditors.Drawing.EditorButtonPainter getPainter)
      : base(getPainter)
    {
    }

    #endregion

    #region Overrides

    protected override void DrawFocusRect(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      // Default message: Allerdings schon versetzt.
      rect.Offset(0, 1);
      // Shortening by the same pixel keeps the bottom edge in place. For example, (0,0,80,22)
      // becomes (0,1,80,21), still ending at y=22.
      rect.Height -= 1;
      e.Paint.DrawFocusRectangle(e.Graphics, rect, SkinHelper.ButtonFocusRectangleColor, Color.Empty);
    }



    #endregion
  }
}
