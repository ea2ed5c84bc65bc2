/*
 * Lets a bar manager's helpers hand out a custom view info for popup container forms. Every other
 * control keeps the view info the base helper builds. The subclass is handed the same BarManager
 * as its base, and the popup view info is built from that manager's current paint style draw
 * parameters.
 */
using System.Windows.Forms;
using DevExpress.Utils.DPI.Internal;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MyNormalBarManagerHelpers : MyBarManagerHelpers
    {
        public MyNormalBarManagerHelpers(BarManager barManager) : base(barManager)
        {
        }

        public override CustomViewInfo CreateControlViewInfo(Control control, IScaleDpiProvider dpiProvider = null)
        {
            // The base view info is always built first and is returned for every control that is
            // not a PopupContainerForm.
            CustomViewInfo viewInfo = base.CreateControlViewInfo(control, dpiProvider);

            PopupContainerForm popupContainerForm = control as PopupContainerForm;
            if (popupContainerForm != null)
            {
                // For a popup container form, the base result is set aside and a new
                // MyNormalPopupContainerFormViewInfo is returned instead.
                return new MyNormalPopupContainerFormViewInfo(Manager, PaintStyle.DrawParameters, popupContainerForm);
            }

            return viewInfo;
        }
    }
}
