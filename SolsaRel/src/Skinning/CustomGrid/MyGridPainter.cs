/*
 * Grid painter that draws each row cell the normal way and then has its view, when that view is a
 * MyGridView, raise its custom-drawn-cell notification with a null argument.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraGrid.Views.Grid.Drawing;
  using DevExpress.XtraGrid.Views.Grid.ViewInfo;

  public class MyGridPainter : GridPainter
  {
    public MyGridPainter(GridView gridView) : base(gridView)
    {
    }

    protected override void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
    {
      // Drawing finishes first, so listeners run after the cell is on screen.
      base.DrawRowCell(e, cell);

      (View as MyGridView)?.RaiseCustomDrawnCell(null);
    }
  }
}
