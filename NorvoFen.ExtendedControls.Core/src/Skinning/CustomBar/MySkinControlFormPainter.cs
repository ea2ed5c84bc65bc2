/*
 * Bar form painter that draws popup container borders with a skin element named from a fixed
 * prefix joined to the popup-menu element name. It uses that element when the form holds a
 * PopupContainerBarControl, or when the form's first child has a MyPopupControlContainer as its
 * own first child; any other form gets the base border.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MySkinControlFormPainter
        : SkinControlFormPainter
    {
        private const string PopupControlContainerElementName = "ZetaPopupControlContainer";

        public MySkinControlFormPainter(DevExpress.XtraBars.Styles.BarManagerPaintStyle paintStyle)
            : base(paintStyle)
        {
        }

        protected override void DrawRealBorder(GraphicsInfoArgs e, ControlFormViewInfo vi)
        {
            // Checked first, because this case needs no walk through child controls.
            if (vi.ControlForm.ContainedControl is PopupContainerBarControl)
            {
                SkinElementInfo containerSkinElementInfo1 = new SkinElementInfo(Skin[PopupControlContainerElementName + BarSkins.SkinPopupMenu],
                    vi.WindowRect);
                ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, containerSkinElementInfo1);
                return;
            }

            if (getMyPopupControlContainer(vi) == null)
            {
                base.DrawRealBorder(e, vi);
                return;
            }

            SkinElementInfo containerSkinElementInfo2 = new SkinElementInfo(Skin[PopupControlContainerElementName + BarSkins.SkinPopupMenu],
            vi.WindowRect);
            ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, containerSkinElementInfo2);
        }

        private static MyPopupControlContainer getMyPopupControlContainer(CustomViewInfo vi)
        {
            PopupContainerForm popupContainerForm = vi?.SourceObject as PopupContainerForm;
            // The expected layout is form, then a host control, then the container as that host's
            // first child; an empty level returns null instead of throwing on the index.
            if (popupContainerForm == null || popupContainerForm.Controls.Count <= 0)
            {
                return null;
            }

            System.Windows.Forms.Control control = popupContainerForm.Controls[0];
            if (control == null || control.Controls.Count <= 0)
            {
                return null;
            }

            return control.Controls[0] as MyPopupControlContainer;
        }
    }
}
