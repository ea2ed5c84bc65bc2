using DevExpress.Data;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid {
    /// <summary>
    ///     ViewInfo der MyGridView.
    /// </summary>
    public class MyGridViewInfo: GridViewInfo {
        /// <summary>
        ///     ViewInfo der GridView.
        /// </summary>
        /// <param name="gridView">GridView.</param>
        public MyGridViewInfo(GridView gridView): base(gridView) {
        }
    }
}
