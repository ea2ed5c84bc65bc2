/*
 * Page group view info that moves groups tagged "AlignRight" toward the ribbon's right edge and,
 * outside design mode, hides group captions when drawing.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace SolsaRel.Skinning.CustomRibbon
{
    public class MyRibbonPageGroupViewInfo : RibbonPageGroupViewInfo
    {
        public MyRibbonPageGroupViewInfo(RibbonViewInfo viewInfo, RibbonPageGroup group) : base(viewInfo, group)
        {
        }

        public override void CalcViewInfo(Rectangle bounds)
        {
            // object.Equals with a string argument matches only a Tag that is the string
            // "AlignRight".
            if (object.Equals(this.PageGroup.Tag, "AlignRight"))
            {
                // calling the base.calcviewinfo() before does not work in this case!
                int deltaX = this.ViewInfo.Bounds.Right - bounds.Right;

                // A gap of 5 pixels or less is left alone; with the ribbon's right edge at 800 and
                // the group's at 700, the gap is 100 and the group moves 102 pixels right.
                if (deltaX > 5)
                {
                    bounds.Offset(deltaX + 2, 0);
                }
            }

            base.CalcViewInfo(bounds);
        }

        protected override GroupObjectInfoArgs SetupDrawArgs()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.SetupDrawArgs();
            }
            GroupObjectInfoArgs result = base.SetupDrawArgs();

            // Only the run-time draw arguments lose the caption.
            result.ShowCaption = false;

            return result;
        }
    }
}
