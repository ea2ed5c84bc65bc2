/*
 * Restyles every item of a ribbon status bar with the current skin's status bar font and a text
 * colour for each item state. The first styling pass runs when the owning form raises Load. That
 * form is looked up and subscribed again each time the parent changes. After the first pass, every
 * change to the item link collection restyles all items. Outside design mode the bar uses
 * MyRibbonStatusBarViewInfo, and it creates its own tooltip controller if none is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon {
    public class MyRibbonStatusBar : RibbonStatusBar {
        /// <summary>
        /// Counts completed styling passes. While it is 0, collection changes made before the form
        /// has loaded are ignored, and the Load pass styles those items.
        /// </summary>
        private int _adjustItemLinksCount;
        private Form _loadForm;

        public MyRibbonStatusBar() {
            // After the first pass, any added or removed link restyles the whole collection, not
            // just the new link.
            ItemLinks.CollectionChanged += (_, _) =>
            {
                if (_adjustItemLinksCount > 0) {
                    adjustItemLinks();
                }
            };
        }

        protected override RibbonStatusBarViewInfo CreateViewInfo() {
            return DesignModeHelper.IsDesignMode ? base.CreateViewInfo() : new MyRibbonStatusBarViewInfo(this);
        }

        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);

            if (ToolTipController == null) {
                ToolTipController = new ToolTipController();
                ToolTipController.BeforeShow += (_, args) =>
                {
                    // Tooltips without a title are suppressed, so an item that has only body text
                    // shows no tooltip.
                    args.Show = !string.IsNullOrEmpty(args.Title);
                };
            }

            var ownerForm = FindForm();
            // The Load subscription moves with the control: it is removed from the previous form
            // and attached to the new one, so only the current form calls back.
            if (ownerForm != _loadForm) {
                if (_loadForm != null) {
                    _loadForm.Load -= onFormLoad;
                }
                _loadForm = ownerForm;
                if (ownerForm != null) {
                    ownerForm.Load += onFormLoad;
                }
            }
        }

        private void onFormLoad(object sender, EventArgs e) {
            adjustItemLinks();
        }

        private void adjustItemLinks() {
            foreach (BarItemLink itemLink in ItemLinks) {
                adjustItem(itemLink.Item);
            }
            _adjustItemLinksCount++;
        }

        private static void adjustItem(BarItem item) {
            // The skin is read again for every item, so a pass always uses the skin that is
            // current at that moment.
            MyMainFormRibbonAppearanceInfos appearanceInfos = ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos;
            adjustAppearances(item.Appearance, appearanceInfos.StatusBarNormalTextColor);
            adjustAppearances(item.AppearanceDisabled, appearanceInfos.StatusBarDisabledTextColor);
            adjustAppearances(item.ItemAppearance.Disabled, appearanceInfos.StatusBarDisabledTextColor);
            adjustAppearances(item.ItemAppearance.Normal, appearanceInfos.StatusBarNormalTextColor);
            adjustAppearances(item.ItemAppearance.Hovered, appearanceInfos.StatusBarHoverTextColor);
            adjustAppearances(item.ItemAppearance.Pressed, appearanceInfos.StatusBarPressedTextColor);
        }

        private static void adjustAppearances(AppearanceObject app, Color foreColor) {
            app.Font = ProducerSkinManager.Instance.Common.MainFormStatusBarFont;
            app.ForeColor = foreColor;
            // Setting the Use flags makes these font and colour values win over the defaults for
            // each state.
            app.Options.UseFont = true;
            app.Options.UseForeColor = true;
        }
    }
}
