/*
 * A GridHandler subclass that only passes its grid view on to the base.
 */
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid;

namespace SolsaRel.Specialized.MainForm.CustomGrid
{
  public class MyMainFormGridHandler : GridHandler
  {
    #region Constructors

    public MyMainFormGridHandler(GridView gridView)
      : base(gridView)
    {
    }

    #endregion
  }
}
