/*
 * Handler for grid views that adds no behaviour to GridHandler; MyGridInfoRegistrator creates one
 * for each view it builds.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraGrid.Views.Grid.Handler;

  public class MyGridHandler : GridHandler
  {
    public MyGridHandler(GridView gridView) : base(gridView)
    {
    }
  }
}
