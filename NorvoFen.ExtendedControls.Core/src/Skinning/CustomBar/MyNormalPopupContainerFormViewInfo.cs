/*
 * Popup container form view info that the normal bar manager helpers return. It passes its
 * manager, draw parameters and form straight to the base view info and adds nothing of its own.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MyNormalPopupContainerFormViewInfo : PopupContainerFormViewInfo
    {
        public MyNormalPopupContainerFormViewInfo(BarManager manager, BarDrawParameters parameters, DevExpress.XtraBars.Forms.ControlForm controlForm)
            : base(manager, parameters, controlForm)
        {
        }
    }
}
