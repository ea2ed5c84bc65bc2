/*
 * Toolbar that, outside design mode, takes its fonts and per-state text colors from the current
 * skin and puts custom appearance objects into private fields by reflection. The bar-level object
 * recolors checked states, and each change to the link collection gives every linked item that
 * lacks the custom item appearance one bound to this bar and that link.
 */
using DevExpress.XtraBars;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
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
            if (DesignModeHelper.IsDesignMode == false)
            {
                Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;

                applyColors();
                applyFonts();

                // Assign copies the colors and fonts set just above, so it has to follow
                // applyColors and applyFonts or the replacement would start without them.
                var myStateAppearances = new MyStateAppearances(this);
                myStateAppearances.Assign(BarAppearance);
                ReflectionHelpers.SetField(this, "barAppearance", myStateAppearances);
            }
        }

        private void applyColors()
        {
            var cu = ProducerSkinManager.Instance.CurrentSkin.BarAppearanceInfos;
            BarAppearance.Hovered.ForeColor = cu.BarContentHoverTextColor;
            // Each UseForeColor flag is what lets the matching color take effect; applyFonts
            // follows the same pattern with UseFont.
            BarAppearance.Hovered.Options.UseForeColor = true;

            BarAppearance.Normal.ForeColor = cu.BarContentNormalTextColor;
            BarAppearance.Normal.Options.UseForeColor = true;

            BarAppearance.Pressed.ForeColor = cu.BarContentPressedTextColor;
            BarAppearance.Pressed.Options.UseForeColor = true;

            BarAppearance.Disabled.ForeColor = cu.BarContentDisabledTextColor;
            BarAppearance.Disabled.Options.UseForeColor = true;
        }

        private void applyFonts()
        {
            ProducerCommonSkinInfo cu = ProducerSkinManager.Instance.Common;

            BarAppearance.Hovered.Font = cu.DialogNormalControlFont;
            BarAppearance.Hovered.Options.UseFont = true;

            BarAppearance.Normal.Font = cu.DialogNormalControlFont;
            BarAppearance.Normal.Options.UseFont = true;

            BarAppearance.Pressed.Font = cu.DialogNormalControlFont;
            BarAppearance.Pressed.Options.UseFont = true;

            BarAppearance.Disabled.Font = cu.DialogNormalControlFont;
            BarAppearance.Disabled.Options.UseFont = true;
        }

        protected override void OnItemLinksCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            base.OnItemLinksCollectionChanged(sender, e);

            // Runs after the base handler so links added by this change are already in ItemLinks.
            attachLinkAppearance();
        }

        private void attachLinkAppearance()
        {
            foreach (BarItemLink itemLink in ItemLinks)
            {
                BarItem item = itemLink.Item;
                // The type check stops repeated replacement on every collection change; an item
                // that already holds the custom appearance, even one attached by another bar,
                // keeps its first bar and link.
                if (item.ItemAppearance is not MyBarItemAppearances)
                {
                    ReflectionHelpers.SetField(item, "appearance", new MyBarItemAppearances(this, itemLink));
                }
            }
        }
    }
}
