/*
 * Counts the selected rows of a grid view that are data rows and leaves group rows out, so an
 * empty selection gives zero.
 */
namespace NorvoFen.Main.Pages {
    using System.Linq;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;

    public static class XtraGridHelper {
        public static int GetSelectedDataRowCount(MyGridView gridView) {
            return gridView.SelectedRowsCount <= 0
                ? 0
                : gridView.GetSelectedRows().Count(r => !gridView.IsGroupRow(r));
        }
    }
}
