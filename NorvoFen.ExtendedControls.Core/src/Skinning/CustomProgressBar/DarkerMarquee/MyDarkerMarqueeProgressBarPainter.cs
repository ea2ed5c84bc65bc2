/*
 * Adds nothing to the base painter; registered for the darker editor.
 */
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.DarkerMarquee {
    public class MyDarkerMarqueeProgressBarPainter : ProgressBarPainter {
    }
}
