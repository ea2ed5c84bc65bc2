using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon {
    /// <summary>
    /// Die Hoehe ist immer gleich, egal ob mit Text auf den Buttons oder ohne.
    /// </summary>
    public class MyRibbonPanelViewInfo : RibbonPanelViewInfo {
        public MyRibbonPanelViewInfo(RibbonViewInfo viewInfo)
          : base(viewInfo) {
        }

        protected override RibbonPageGroupViewInfo CreateGroupViewInfo(RibbonPageGroup group) {
            return new MyRibbonPageGroupViewInfo(ViewInfo, group);
        }

        protected override int CalcPanelHeight() {
            const int height = 73;
            return height;
        }
    }
}
