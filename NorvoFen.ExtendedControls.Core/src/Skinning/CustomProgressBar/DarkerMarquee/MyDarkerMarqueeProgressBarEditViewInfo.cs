/*
 * View info for the darker marquee bar whose only change is the skin border painter it picks.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.DarkerMarquee {
    public class MyDarkerMarqueeProgressBarEditViewInfo(RepositoryItem item) : MarqueeProgressBarViewInfo(item) {
        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider) {
            // Every kind other than Vertical counts as horizontal and passes true.
            return Item.ProgressKind != ProgressKind.Vertical ? new MyDarkerSkinProgressBorderPainter(provider, true) : new MyDarkerSkinProgressBorderPainter(provider, false);
        }
    }
}
