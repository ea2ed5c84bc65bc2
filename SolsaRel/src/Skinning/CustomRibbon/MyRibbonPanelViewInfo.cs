/*
 * Panel view info whose only change is to build each page group's layout with
 * MyRibbonPageGroupViewInfo, which adds right alignment and hidden captions.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Skinning.CustomRibbon
{
    public class MyRibbonPanelViewInfo : RibbonPanelViewInfo
    {
        public MyRibbonPanelViewInfo(RibbonViewInfo viewInfo) : base(viewInfo)
        {
        }

        protected override RibbonPageGroupViewInfo CreateGroupViewInfo(RibbonPageGroup group)
        {
            return new MyRibbonPageGroupViewInfo(ViewInfo, group);
        }
    }
}
