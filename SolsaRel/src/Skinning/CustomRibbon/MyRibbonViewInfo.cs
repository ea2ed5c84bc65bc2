/*
 * Ribbon view info that always installs the custom item calculator. It installs the custom panel
 * and page header view infos only outside design mode, and otherwise uses the base ones.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Skinning.CustomRibbon
{
    public class MyRibbonViewInfo:RibbonViewInfo
    {
        public MyRibbonViewInfo(RibbonControl ribbon):base(ribbon)
        {
            
        }

        /// <summary>
        /// Hides the base property with a typed one; the value is null when the ribbon is not a
        /// MyRibbonControl.
        /// </summary>
        protected new MyRibbonControl Ribbon {
            get {
                return base.Ribbon as MyRibbonControl;
            }
        }

        protected override RibbonItemViewInfoCalculator CreateItemCalculator()
        {
            return new MyRibbonItemViewInfoCalculator(this);
        }

        protected override RibbonPanelViewInfo CreatePanelInfo() {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreatePanelInfo();
            }
            return new MyRibbonPanelViewInfo(this);
        }

        protected override RibbonPageHeaderViewInfo CreateHeaderInfo() {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateHeaderInfo();
            }
            return new MyRibbonPageHeaderViewInfo(this);
        }
        

        
    }
}
