/*
 * Marquee progress bar whose default margin is zero on every side.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal {
    public class MyMarqueeProgressBarControl : DevExpress.XtraEditors.MarqueeProgressBarControl {
        protected override Padding DefaultMargin =>
          new(0, 0, 0, 0);
    }
}
