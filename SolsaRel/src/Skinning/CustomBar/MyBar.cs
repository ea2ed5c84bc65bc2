/*
 * Applies the application's skin colors and font to a DevExpress bar and its items at runtime.
 * Both constructors run the same setup, and that setup is skipped in design mode. The setup writes
 * per-state text colors and fonts into BarAppearance, then copies them into a MyStateAppearances
 * instance that replaces the bar's private appearance field by reflection. Whenever the bar's item
 * links change, each linked item that lacks a MyBarItemAppearances gets one, set into its private
 * appearance field.
 */
using System.ComponentModel;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomBar
{
    public class MyBar : Bar
    {
        public MyBar()
        {
            initialize();
        }

        public MyBar(BarManager manager) : base(manager)
        {
            initialize();
        }
            
        private void initialize()
        {
            // Design mode leaves the bar with its stock appearance and item appearances untouched.
            if (DesignModeHelper.IsDesignMode)
                return;
            Appearance.Font = SkinHelper.DialogNormalControlFont;
            applyColors();
            applyFonts();
            // Colors and fonts are written first so that Assign copies them into the replacement
            // object; reversing the order would swap in an appearance without them.
            var appearances = new MyStateAppearances(this);
            appearances.Assign(BarAppearance);
            ReflectionHelpers.SetField(this, "barAppearance", appearances);
        }

        private void applyColors()
        {
            BarAppearance.Hovered.ForeColor = SkinHelper.BarContentHoverTextColor;
            BarAppearance.Hovered.Options.UseForeColor = true;
            BarAppearance.Normal.ForeColor = SkinHelper.BarContentNormalTextColor;
            BarAppearance.Normal.Options.UseForeColor = true;
            BarAppearance.Pressed.ForeColor = SkinHelper.BarContentPressedTextColor;
            BarAppearance.Pressed.Options.UseForeColor = true;
            BarAppearance.Disabled.ForeColor = SkinHelper.BarContentDisabledTextColor;
            BarAppearance.Disabled.Options.UseForeColor = true;
        }

        private void applyFonts()
        {
            BarAppearance.Hovered.Font = SkinHelper.DialogNormalControlFont;
            BarAppearance.Hovered.Options.UseFont = true;
            BarAppearance.Normal.Font = SkinHelper.DialogNormalControlFont;
            BarAppearance.Normal.Options.UseFont = true;
            BarAppearance.Pressed.Font = SkinHelper.DialogNormalControlFont;
            BarAppearance.Pressed.Options.UseFont = true;
            BarAppearance.Disabled.Font = SkinHelper.DialogNormalControlFont;
            BarAppearance.Disabled.Options.UseFont = true;
        }

        protected override void OnItemLinksCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            base.OnItemLinksCollectionChanged(sender, e);
            attachLinkAppearance();
        }

        private void attachLinkAppearance()
        {
            // Runs over all links on every collection change; the type check below keeps
            // already-converted items from being given a fresh appearance again.
            foreach (BarItemLink link in ItemLinks)
            {
                BarItem item = link.Item;
                if (!(item.ItemAppearance is MyBarItemAppearances))
                    ReflectionHelpers.SetField(item, "appearance", new MyBarItemAppearances(this));
            }
        }
    }
}
