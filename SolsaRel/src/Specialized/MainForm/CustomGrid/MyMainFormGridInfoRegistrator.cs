/*
 * Registers a grid view kind under MyMainFormGridView's type name. For that kind it supplies the
 * view, its view info and its handler, all custom subclasses. A GridControl that holds this
 * registrator can create views by that name.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Base.Handler;

namespace SolsaRel.Specialized.MainForm.CustomGrid
{
  public class MyMainFormGridInfoRegistrator : GridInfoRegistrator
  {
    #region Properties

    public override string ViewName
    {
      get { return typeof(MyMainFormGridView).Name; }
    }

    #endregion

    #region Methods

    #region Grid Creation

    public override BaseView CreateView(GridControl grid)
    {
      return new MyMainFormGridView(grid);
    }

    public override BaseViewInfo CreateViewInfo(BaseView view)
    {
      // The cast gives null when the view passed in is not a GridView. The handler below is built
      // the same way.
      return new MyMainFormGridViewInfo(view as GridView);
    }

    public override BaseViewHandler CreateHandler(BaseView view)
    {
      return new MyMainFormGridHandler(view as GridView);
    }

    #endregion

    #endregion

  }
}
