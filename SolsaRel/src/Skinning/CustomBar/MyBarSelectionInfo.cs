/*
 * Selection info whose CanAnimate always reports false, so a bar manager using it gets no
 * selection animation.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;

namespace SolsaRel.Skinning.CustomBar
{
    public class MyBarSelectionInfo : BarSelectionInfo
    {
        protected internal MyBarSelectionInfo(BarManager barManager)
            : base(barManager)
        {
        }

        protected override bool CanAnimate
        {
            get
            {
                return false;
            }
        }
    }
}
