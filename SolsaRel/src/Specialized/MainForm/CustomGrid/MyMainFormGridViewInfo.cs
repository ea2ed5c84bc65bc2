/*
 * Limits grid row heights. A computed row height is capped at the view's RowHeight, and the
 * minimum column row height is capped at the header height, both never below 1.
 */
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace SolsaRel.Specialized.MainForm.CustomGrid
{
    public class MyMainFormGridViewInfo : GridViewInfo
    {
        public MyMainFormGridViewInfo(DevExpress.XtraGrid.Views.Grid.GridView gridView) : base(gridView)
        {
        }

        public override int CalcRowHeight(Graphics graphics, int rowHandle, int min, int level, bool useCache, GridColumnsInfo columns)
        {
            int calculatedRowHeight = base.CalcRowHeight(graphics, rowHandle, min, level, useCache, columns);
            // For example, a computed 40 with RowHeight 22 gives 22, and a RowHeight of 0 gives 1.
            return System.Math.Max(1, System.Math.Min(calculatedRowHeight, View.RowHeight));
        }

        protected override int CalcMinColumnRowHeight(int headerHeight)
        {
            int calculatedRowHeight = base.CalcMinColumnRowHeight(headerHeight);
            return System.Math.Max(1, System.Math.Min(calculatedRowHeight, headerHeight));
        }
    }
}
