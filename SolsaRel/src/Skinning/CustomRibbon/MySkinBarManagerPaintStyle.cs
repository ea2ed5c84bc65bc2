/*
 * Skin-based bar manager paint style, named "ASkin", that swaps in custom painters, draw
 * parameters and view infos. CreatePainters lets the base create its painters, then replaces the
 * draw parameters and the primitives painter. RegisterBarInfo adds entries for sub-menu forms,
 * popup container forms and sub-menu controls before the base registrations. RegisterItemInfo
 * replaces the "BarCheckItem" entry after the base has registered its items.
 */
using System.Collections.Generic;

using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.ViewInfo;
using System.Drawing.Imaging;
using DevExpress.Skins;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Forms;

namespace SolsaRel.Skinning.CustomRibbon
{
    /// <summary>
    /// Adjustments made for using our own controls at some points.
    /// (Registered Barinfos).
    /// </summary>
    public class MySkinBarManagerPaintStyle : SkinBarManagerPaintStyle
    {
        public MySkinBarManagerPaintStyle(BarManagerPaintStyleCollection collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The value this paint style reports as its name.
        /// </summary>
        public override string Name {
            get {
                return "ASkin";
            }
        }

        public override DevExpress.XtraBars.Painters.BarButtonLinkPainter CreateButtonItemLinkPainter()
        {
            return new MyBarButtonLinkPainter(this);
        }

        protected override void CreatePainters()
        {
            // The base runs first so that the two fields set below are not overwritten by the base
            // afterwards.
            base.CreatePainters();
            fDrawParameters = new MySkinBarDrawParameters(this);
            fPrimitivesPainter = new MyRibbonPrimitivesPrimitivesPainter(this);
        }

        protected override void RegisterBarInfo()
        {
            // These custom entries are added before base.RegisterBarInfo runs its own
            // registrations.
            BarInfoCollection.Add(new BarControlInfo("SubMenuControlForm",
                typeof(SubMenuControlForm), typeof(MyControlFormViewInfo),
                new SolsaRel.Skinning.CustomBar.MySkinControlFormPainter(this)));
            BarInfoCollection.Add(new BarControlInfo("PopupContainerControlForm",
                typeof(DevExpress.XtraBars.Forms.PopupContainerForm), typeof(SolsaRel.Skinning.CustomBar.MyNormalPopupContainerFormViewInfo),
                new SolsaRel.Skinning.CustomBar.MySkinControlFormPainter(this)));
            BarInfoCollection.Add(new BarControlInfo("SubMenuControl", typeof(SubMenuBarControl),
                typeof(MySubMenuBarControlViewInfo), new SkinBarSubMenuPainter(this)));
            base.RegisterBarInfo();
        }

        protected override void RegisterItemInfo()
        {
            base.RegisterItemInfo();

            // The entry the base registered under this name is removed first, so the custom check
            // item painter is the one registered for "BarCheckItem".
            ItemInfoCollection.Remove(ItemInfoCollection["BarCheckItem"]);
            ItemInfoCollection.Add(new BarItemInfo("BarCheckItem", "Check", 9,
                typeof(BarCheckItem), typeof(BarCheckItemLink),
                typeof(BarBaseButtonLinkViewInfo), new MyBarBaseButtonOffice2003LinkPainter(this), true,
                true));
        }
    }
}
