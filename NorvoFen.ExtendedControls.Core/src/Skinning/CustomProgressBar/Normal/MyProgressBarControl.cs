/*
 * Progress bar whose default margin is zero on all four sides.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal {
    public class MyProgressBarControl : DevExpress.XtraEditors.ProgressBarControl {
        protected override Padding DefaultMargin => new(0, 0, 0, 0);
    }
}
