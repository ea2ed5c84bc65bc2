/*
 * Grid control using the skin's dialog font whose default view is MyGridView. It adds
 * MyGridInfoRegistrator to the available views and then creates its default view by the name
 * "MyGridView", which must equal the registrator's ViewName.
 */
namespace SolsaRel.Skinning.CustomGrid
{
  using System.Windows.Forms;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Registrator;
  using DevExpress.XtraGrid.Views.Base;

  /// <summary>
  /// Grid control with the skin font that uses MyGridView as its default view.
  /// </summary>
  public class MyGridControl : GridControl
  {

    public MyGridControl()
    {
      this.Font = SkinHelper.DialogNormalControlFont;
    }

    protected override BaseView CreateDefaultView()
    {
      return CreateView("MyGridView");
    }

    protected override Padding DefaultMargin
    {
      get
      {
        // Leaves 8 pixels to the right and 7 below the grid by default.
        return new Padding(0, 0, 8, 7);
      }
    }

    protected override void RegisterAvailableViewsCore(InfoCollection collection)
    {
      base.RegisterAvailableViewsCore(collection);
      // The base views stay registered, and the custom view is added after them.
      collection.Add(new MyGridInfoRegistrator());
    }
  }
}
