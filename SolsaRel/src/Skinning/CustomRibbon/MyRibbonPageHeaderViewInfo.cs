/*
 * Page header view info that forces the page header text colour to the normal ribbon text colour
 * from SkinHelper. Outside design mode, after the base layout, it moves every page header item 2
 * pixels left and places its top 2 pixels below the layout rectangle's top.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Skins;

namespace SolsaRel.Skinning.CustomRibbon
{
    public class MyRibbonPageHeaderViewInfo : RibbonPageHeaderViewInfo
    {
        public MyRibbonPageHeaderViewInfo(RibbonViewInfo viewInfo):base(viewInfo)
        {
        }

        protected override DevExpress.XtraBars.Ribbon.Drawing.RibbonHeaderPainter CreateHeaderPainter() {
            // Set on PaintAppearance before the base painter is created, with UseForeColor turned
            // on so the colour takes precedence over the skin default.
            ViewInfo.PaintAppearance.PageHeader.ForeColor = SkinHelper.MainFormRibbonContentNormalTextColor;
            ViewInfo.PaintAppearance.PageHeader.Options.UseForeColor = true;
            return base.CreateHeaderPainter();
        }

        
        protected override void CalcHeaderItemsLayout(Rectangle rect)
        {
            // we override this method to ajust the position of the quick access toolbar
            base.CalcHeaderItemsLayout(rect);

            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
            
            foreach (RibbonItemViewInfo pageHeaderItemCenter in base.PageHeaderItems)
            {
                // The new Y comes from rect, not from the item's old position; an item at X = 100
                // with rect.Y = 10 ends at (98, 12), keeping its size.
                int adjX = pageHeaderItemCenter.Bounds.X - 2;
                Rectangle newBounds = new Rectangle(new Point(adjX, rect.Y + 2), pageHeaderItemCenter.Bounds.Size);
                pageHeaderItemCenter.Bounds = newBounds;
            }
        }
    }
}
