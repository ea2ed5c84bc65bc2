/*
 * Extends DevExpress GridViewInfo, only forwarding the grid view to the base constructor.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace SolsaRel.Skinning.CustomGrid
{
    public class MyGridViewInfo : GridViewInfo
    {
        public MyGridViewInfo(GridView gridView) : base(gridView)
        {
        }
    }
}
