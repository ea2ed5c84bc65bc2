/*
 * Ribbon view info that swaps in a custom item calculator, panel view info and header view info;
 * panel and header fall back to the base ones in design mode, while the calculator is always the
 * custom one.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon {
    public class MyRibbonViewInfo(RibbonControl ribbon) : RibbonViewInfo(ribbon) {
        protected override RibbonItemViewInfoCalculator CreateItemCalculator() {
            return new MyRibbonItemViewInfoCalculator(this);
        }
        protected override RibbonPanelViewInfo CreatePanelInfo() {
            return DesignModeHelper.IsDesignMode ? base.CreatePanelInfo() : new MyRibbonPanelViewInfo(this);
        }

        protected override RibbonPageHeaderViewInfo CreateHeaderInfo() {
            return DesignModeHelper.IsDesignMode ? base.CreateHeaderInfo() : new MyRibbonPageHeaderViewInfo(this);
        }
    }
}
