/*
 * A grid control whose default view is the custom main form view. It registers the registrator
 * that can build that view alongside the standard views.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace SolsaRel.Specialized.MainForm.CustomGrid
{
  public class MyMainFormGridControl : GridControl
  {
    protected override BaseView CreateDefaultView()
    {
      // This name must match the registrator's ViewName, which is built from the same type name.
      return CreateView("MyMainFormGridView");
    }

    protected override void RegisterAvailableViewsCore(InfoCollection collection)
    {
      base.RegisterAvailableViewsCore(collection);

      collection.Add(new MyMainFormGridInfoRegistrator());
    }
  }
}
