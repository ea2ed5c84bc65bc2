/*
 * Bar manager that, outside the designer, turns on glyph skinning and full menus and plugs in its
 * own selection info and helpers. In design mode every override falls back to the base, so the
 * designer sees stock behavior. Both constructors call initialize, and loading sets ShowFullMenus.
 * The manager later calls CreateSelectionInfo and CreateHelpers to get the objects it uses for
 * selection and view infos.
 */
using DevExpress.Skins;
using DevExpress.Utils.About;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomPopupContainer;
using SolsaRel.Skinning.CustomRibbon;

namespace SolsaRel.Skinning.CustomBar
{
    [ProvideProperty("PopupContextMenu", typeof(Control)), LicenseProvider(typeof(DXWinLicenseProvider)), DXToolboxItem(true)]
    public class MyBarManager : BarManager
    {
        public MyBarManager()
            : base()
        {
            initialize();
        }

        public MyBarManager(IContainer container)
            : base(container)
        {
            initialize();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // This runs after base.OnLoaded and only at run time.
            if (!DesignModeHelper.IsDesignMode)
            {
                ShowFullMenus = true;
            }
        }

        private void initialize()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                AllowGlyphSkinning = true;
            }
        }

        protected override BarSelectionInfo CreateSelectionInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateSelectionInfo();
            }

            // MyBarSelectionInfo reports that selection may not animate.
            return new MyBarSelectionInfo(this);
        }

        protected override BarManagerHelpers CreateHelpers()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateHelpers();
            }

            // These helpers give popup container forms a view info with a fixed one-pixel border.
            return new MyNormalBarManagerHelpers(this);
        }

        protected override BarManagerPaintStyle PaintStyle
        {
            get
            {
                return base.PaintStyle;
            }
        }
    }
}
