/*
 * Marquee and standard progress bar controls whose default margin is zero on every side, so they
 * sit flush when no margin is set explicitly.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SolsaRel.Skinning.CustomProgressBar.Normal {
    public class MyMarqueeProgressBarControl : MarqueeProgressBarControl {
        protected override Padding DefaultMargin {
            get {
                return new Padding(0, 0, 0, 0);
            }
        }
    }

    public class MyProgressBarControl : ProgressBarControl {
        protected override Padding DefaultMargin {
            get {
                return new Padding(0, 0, 0, 0);
            }
        }
    }
}
