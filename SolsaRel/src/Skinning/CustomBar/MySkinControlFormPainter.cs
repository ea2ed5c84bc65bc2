/*
 * Control form painter that replaces the border of certain popups with a skin element drawn over
 * the whole window rectangle. The element's name is "ZetaPopupControlContainer" followed by the
 * popup menu element name. DrawRealBorder uses that element for forms holding a
 * PopupContainerBarControl or a MyPopupControlContainer, and defers to the base painter for all
 * others.
 */
using System;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;
using SolsaRel.Skinning.CustomPopupContainer;

namespace SolsaRel.Skinning.CustomBar
{
    public class MySkinControlFormPainter : SkinControlFormPainter
    {
        public MySkinControlFormPainter(BarManagerPaintStyle paintStyle)
            : base(paintStyle)
        {
        }

        protected override void DrawRealBorder(GraphicsInfoArgs e, ControlFormViewInfo vi)
        {
            SkinElementInfo info;

            // The first case checks the form's contained control directly.
            if (vi.ControlForm.ContainedControl is DevExpress.XtraBars.Controls.PopupContainerBarControl)
            {
                info = new SkinElementInfo(Skin["ZetaPopupControlContainer" + BarSkins.SkinPopupMenu], vi.WindowRect);
                ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, info);
                return;
            }

            // A null here means the form does not have the expected layout, so the stock border is
            // drawn.
            if (getMyPopupControlContainer(vi) == null)
            {
                base.DrawRealBorder(e, vi);
                return;
            }

            info = new SkinElementInfo(Skin["ZetaPopupControlContainer" + BarSkins.SkinPopupMenu], vi.WindowRect);
            ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, info);
        }

        private static MyPopupControlContainer getMyPopupControlContainer(CustomViewInfo vi)
        {
            // Walks from the source object to the PopupContainerForm, then to its first control,
            // then to that control's first child. Any missing or empty step returns null instead
            // of throwing.
            if ((vi == null) || vi.SourceObject == null)
            {
                return null;
            }

            var form = vi.SourceObject as DevExpress.XtraBars.Forms.PopupContainerForm;
            if ((form == null) || (form.Controls.Count <= 0))
            {
                return null;
            }

            var popupBarControl = form.Controls[0];
            if ((popupBarControl == null) || (popupBarControl.Controls.Count <= 0))
            {
                return null;
            }

            return popupBarControl.Controls[0] as MyPopupControlContainer;
        }
    }
}
