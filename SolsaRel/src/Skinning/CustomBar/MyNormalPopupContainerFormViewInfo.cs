/*
 * View info for popup container forms that keeps the base painter but fixes the border at one
 * pixel per side, whatever the base calculation would give.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.ViewInfo;
using System.Drawing;

namespace SolsaRel.Skinning.CustomBar
{
    public class MyNormalPopupContainerFormViewInfo : PopupContainerFormViewInfo
    {
        public MyNormalPopupContainerFormViewInfo(
            BarManager manager,
            BarDrawParameters parameters,
            ControlForm controlForm)
            : base(manager, parameters, controlForm)
        {
        }

        public override CustomPainter Painter
        {
            get
            {
                return base.Painter;
            }
        }

        protected override Size CalcBorderSize()
        {
            return new Size(1, 1);
        }
    }
}
