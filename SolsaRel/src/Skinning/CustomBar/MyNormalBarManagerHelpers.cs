/*
 * Bar manager helpers that hand out a custom view info for popup container forms and leave every
 * other control's view info to the base helpers.
 */
using DevExpress.XtraBars.ViewInfo;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SolsaRel.Skinning.CustomRibbon;
using DevExpress.XtraBars.Forms;

namespace SolsaRel.Skinning.CustomBar
{
    public class MyNormalBarManagerHelpers : MyBarManagerHelpers
    {
        public MyNormalBarManagerHelpers(BarManager barManager)
            : base(barManager)
        {
        }

        public override CustomViewInfo CreateControlViewInfo(Control control)
        {
            // The base result is built first for every control and then discarded when the control
            // is a PopupContainerForm.
            var res = base.CreateControlViewInfo(control);

            if (control is PopupContainerForm)
            {
                return new MyNormalPopupContainerFormViewInfo(Manager, PaintStyle.DrawParameters, ((PopupContainerForm)control));
            }
            else
            {
                return res;
            }
        }
    }
}
