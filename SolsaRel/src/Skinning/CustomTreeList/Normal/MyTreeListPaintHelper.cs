/*
 * A paint helper that lets the owning MyTreeList react after each node cell is drawn.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class MyTreeListPaintHelper : TreeListPaintHelper
    {
        private readonly MyTreeList _owner;

        public MyTreeListPaintHelper(MyTreeList owner)
        {
            _owner = owner;
        }

        public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            base.DrawNodeCell(e);
            // Runs after the base draw and passes null; with no owner nothing is raised.
            _owner?.RaiseCustomDrawnNodeCell(null);
        }
    }
}
