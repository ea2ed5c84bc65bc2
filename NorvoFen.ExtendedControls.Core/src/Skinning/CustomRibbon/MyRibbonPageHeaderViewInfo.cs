/*
 * Ribbon page header view info that colors header text from the current skin and moves header
 * items after the base layout, outside design mode.
 */
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon {
    public class MyRibbonPageHeaderViewInfo : RibbonPageHeaderViewInfo {
        public MyRibbonPageHeaderViewInfo(RibbonViewInfo viewInfo) : base(viewInfo) { }

        protected override
          RibbonHeaderPainter CreateHeaderPainter() {
            // The fore color is set on the shared paint appearance before the base builds the
            // painter, and UseForeColor makes that color take effect.
            ViewInfo.PaintAppearance.PageHeader.ForeColor = ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos.ContentNormalTextColor;
            ViewInfo.PaintAppearance.PageHeader.Options.UseForeColor = true;
            return base.CreateHeaderPainter();
        }

        protected override void CalcHeaderItemsLayout(Rectangle rect) {
            base.CalcHeaderItemsLayout(rect);
            // In design mode the base layout stays as computed.
            if (!DesignModeHelper.IsDesignMode) {
                foreach (RibbonItemViewInfo item in
                    PageHeaderItems) {
                    // Each item moves 2 pixels left and its top is set 2 pixels below the
                    // rectangle top; an item at X 100 with rect Y 10 ends at (98, 12), size
                    // unchanged.
                    Rectangle newBounds = new(new Point(item.Bounds.X - 2, rect.Y + 2),
                      item.Bounds.Size);
                    item.Bounds = newBounds;
                }
            }
        }
    }
}
