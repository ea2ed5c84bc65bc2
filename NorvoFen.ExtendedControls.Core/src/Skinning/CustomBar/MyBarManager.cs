/*
 * Bar manager that, at runtime, turns on glyph skinning, full menus and random menu animation, and
 * supplies its own selection info and helpers. In design mode each of these steps is skipped or
 * defers to the base.
 */
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.Utils.About;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    [DXToolboxItem(true), LicenseProvider(typeof(DXWinLicenseProvider))]
    [ProvideProperty("PopupContextMenu", typeof(Control))]
    public class MyBarManager
        : BarManager
    {
        public MyBarManager()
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
            // The menu options are set after base.OnLoaded, so they replace whatever values the
            // manager held up to that point.
            base.OnLoaded();

            if (DesignModeHelper.IsDesignMode == false)
            {
                ShowFullMenus = true;
                MenuAnimationType = DevExpress.XtraBars.AnimationType.Random;
            }
        }

        private void initialize()
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                // Set in both constructors through initialize, so it applies whether or not a
                // container is passed.
                AllowGlyphSkinning = true;
            }
        }

        protected override BarSelectionInfo CreateSelectionInfo()
        {
            if (DesignModeHelper.IsDesignMode == true)
                return base.CreateSelectionInfo();

            // The custom selection info reports CanAnimate as false, turning off whatever the base
            // gates on that flag.
            return new MyBarSelectionInfo(this);
        }

        protected override BarManagerHelpers CreateHelpers()
        {
            if (DesignModeHelper.IsDesignMode == true)
                return base.CreateHelpers();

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
