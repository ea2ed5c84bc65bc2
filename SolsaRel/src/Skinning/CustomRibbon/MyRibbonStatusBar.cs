/*
 * Restyles a ribbon status bar's items and swaps in a custom view info outside design mode. When
 * the bar is parented, it subscribes to its form's Load event. On Load it gives every linked item
 * the status bar font in all of its appearance states and the normal status-bar text color. After
 * that first pass, any change to the item-link collection runs the same pass again. It also
 * installs a tooltip controller that only shows tips which have a title.
 */
using System.Drawing;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;

namespace SolsaRel.Skinning.CustomRibbon
{
    public class MyRibbonStatusBar:DevExpress.XtraBars.Ribbon.RibbonStatusBar
    {
        /// <summary>
        /// Counts completed restyling passes and is never reset. The collection-changed handler
        /// ignores changes while it is 0, so links added before the form's Load are covered by the
        /// Load pass instead.
        /// </summary>
        private int _adjustItemLinksCount;
        /// <summary>
        /// The form whose Load event is currently subscribed. It is kept so the handler can be
        /// detached when the bar moves to another form.
        /// </summary>
        private Form _loadForm;

        public MyRibbonStatusBar()
        {
            // Restyles every link again, not only the added one, on each collection change after
            // the first pass.
            this.ItemLinks.CollectionChanged += (sender, args) =>
            {
                if (_adjustItemLinksCount > 0)
                {
                    adjustItemLinks();
                }
            };
        }

        protected override RibbonStatusBarViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }

            return new MyRibbonStatusBarViewInfo(this);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // A controller assigned by the caller is left alone, together with its own BeforeShow
            // behavior.
            if (this.ToolTipController == null)
            {
                this.ToolTipController = new DevExpress.Utils.ToolTipController();
                this.ToolTipController.BeforeShow += (sender, args) =>
                {
                    // Suppresses tooltips whose title is null or empty, even if they have body
                    // text.
                    args.Show = !string.IsNullOrEmpty(args.Title);
                };
            }
            Form f = this.FindForm();
            // Comparing with the stored form keeps exactly one Load subscription, even though
            // OnParentChanged can run several times for the same form.
            if (f != _loadForm)
            {
                if (_loadForm != null)
                {
                    _loadForm.Load -= onFormLoad;
                }
                _loadForm = f;
                if (f != null)
                {
                    f.Load += onFormLoad;
                }
            }
        }

        private void onFormLoad(object sender, EventArgs e)
        {
            adjustItemLinks();
        }
       
        private void adjustItemLinks()
        {
            foreach (BarItemLink itemLink in this.ItemLinks)
            {
                adjustItem(itemLink.Item);
            }

            _adjustItemLinksCount++;
        }

        private static void adjustItem(BarItem item)
        {
            adjustAppearances(item.Appearance);
            adjustAppearances(item.AppearanceDisabled);

            // The font is applied to the Disabled, Normal, Hovered and Pressed item appearances,
            // not only to the two base appearances.
            adjustAppearances(item.ItemAppearance.Disabled);
            adjustAppearances(item.ItemAppearance.Normal);
            adjustAppearances(item.ItemAppearance.Hovered);
            adjustAppearances(item.ItemAppearance.Pressed);

            // The fore color is set only on the base Appearance, so the state appearances keep
            // their own colors.
            item.Appearance.ForeColor = SkinHelper.MainFormRibbonStatusBarNormalTextColor;
            item.Appearance.Options.UseForeColor = true;
        }

        private static void adjustAppearances(AppearanceObject app)
        {
            app.Font = SkinHelper.MainFormStatusBarFont;
        }
    }
}
