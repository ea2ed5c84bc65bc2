/*
 * Describes the custom view kind to the grid. ViewName links it to MyGridControl's CreateView
 * call, and the factory methods supply the view together with its view info, handler and painter.
 * The casts to GridView assume the registrator is only asked for parts of views that are GridView
 * instances.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Registrator;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Base.Handler;
  using DevExpress.XtraGrid.Views.Base.ViewInfo;
  using DevExpress.XtraGrid.Views.Grid;

  public class MyGridInfoRegistrator : GridInfoRegistrator
  {
    public override string ViewName
    {
      get
      {
        // Evaluates to "MyGridView", the string MyGridControl passes when it creates its default
        // view.
        return typeof(MyGridView).Name;
      }
    }

    public override BaseView CreateView(GridControl grid)
    {
      return new MyGridView(grid);
    }

    public override BaseViewInfo CreateViewInfo(BaseView view)
    {
      return new MyGridViewInfo((GridView)view);
    }

    public override BaseViewHandler CreateHandler(BaseView view)
    {
      return new MyGridHandler((GridView)view);
    }

    public override BaseViewPainter CreatePainter(BaseView view)
    {
      return new MyGridPainter((GridView)view);
    }
  }
}
