/*
 * Counts how many selected rows of a grid view are real data rows, leaving out selected group
 * rows.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using SolsaRel.Skinning.CustomGrid;
using DevExpress.XtraEditors.Repository;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Pages {
    public static class XtraGridHelper {
        #region Static Methods

        public static int GetSelectedDataRowCount(MyGridView gridView) {
            // Returns early when nothing is selected, so GetSelectedRows is not called.
            if (gridView.SelectedRowsCount <= 0) {
                return 0;
            }
            int count = 0;
            foreach (int rowHandle in gridView.GetSelectedRows()) {
                // Group rows fail IsDataRow, so a selection of two data rows and one group row
                // gives 2.
                if (gridView.IsDataRow(rowHandle) == true) {
                    count++;
                }
            }
            return count;
        }

        #endregion
    }
}
