/*
 * Bar manager paint style under a fixed skin name that substitutes custom painters and view infos
 * for buttons, menu forms, popup containers, sub-menus and check items.
 */
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon {
    public class MySkinBarManagerPaintStyle : SkinBarManagerPaintStyle {
        /// <summary>
        /// Returned by the Name override to identify this paint style.
        /// </summary>
        public const string SkinName = "SomeNorvoFenSkin";

        public MySkinBarManagerPaintStyle(BarManagerPaintStyleCollection collection) : base(collection) { }

        public override string Name => SkinName;

        public override BarButtonLinkPainter CreateButtonItemLinkPainter() {
            return new MyBarButtonLinkPainter(this);
        }

        /// <summary>
        /// The base creates its painters first; the draw parameters and primitives painter fields
        /// are then overwritten with the custom ones.
        /// </summary>
        protected override void CreatePainters() {
            base.CreatePainters();
            fDrawParameters = new MySkinBarDrawParameters(this);
            fPrimitivesPainter = new MyRibbonPrimitivesPrimitivesPainter(this);
        }

        protected override void RegisterBarInfo() {
            // The submenu form and popup container form each get their own instance of the same
            // custom form painter type.
            BarInfoCollection.Add(new BarControlInfo("SubMenuControlForm", typeof(SubMenuControlForm),
              typeof(MyControlFormViewInfo), new MySkinControlFormPainter(this)));
            BarInfoCollection.Add(new BarControlInfo("PopupContainerControlForm", typeof(PopupContainerForm),
              typeof(MyNormalPopupContainerFormViewInfo), new MySkinControlFormPainter(this)));
            BarInfoCollection.Add(new BarControlInfo("SubMenuControl",
              typeof(DevExpress.XtraBars.Controls.SubMenuBarControl),
              typeof(MySubMenuBarControlViewInfo), new SkinBarSubMenuPainter(this)));
            base.RegisterBarInfo();
        }

        protected override void RegisterItemInfo() {
            // The base registration runs first so a BarCheckItem entry exists to remove; the
            // re-added entry keeps the check item and link types but draws through the custom link
            // painter.
            base.RegisterItemInfo();
            ItemInfoCollection.Remove(ItemInfoCollection["BarCheckItem"]);
            ItemInfoCollection.Add(new BarItemInfo("BarCheckItem", "Check", 9,
              typeof(BarCheckItem), typeof(BarCheckItemLink),
              typeof(DevExpress.XtraBars.ViewInfo.BarBaseButtonLinkViewInfo), new MyBarBaseButtonOffice2003LinkPainter(this), true, true));
        }
    }
}
