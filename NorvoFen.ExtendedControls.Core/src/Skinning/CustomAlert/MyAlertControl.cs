/*
 * Restyles a DevExpress alert control from the current skin of ProducerSkinManager. The caption,
 * body text and hot-tracked text get skin colours and dialog fonts, and every alert window it
 * opens is a MyAlertForm. The constructor applies the non-hot-tracked look. ConfigureForHotTracked
 * reapplies that look, then turns hot tracking on and paints the body text in the link colour.
 * Skin values are read only outside design mode.
 */
using System.Drawing;
using DevExpress.XtraBars.Alerter;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAlert
{
    public class MyAlertControl
        : AlertControl
    {
        /// <summary>
        /// Underlined copy of the dialog font, created on first use by underlineFont and disposed
        /// together with the control.
        /// </summary>
        private Font _underlineFont;

        public MyAlertControl()
        {
            ConfigureForNonHotTracked();
        }

        /// <summary>
        /// Can be called repeatedly, since each call writes the same values. It also undoes what
        /// ConfigureForHotTracked changed, because AppearanceText.ForeColor goes back to the dialog
        /// text colour.
        /// </summary>
        public void ConfigureForNonHotTracked()
        {
            AllowHotTrack = false;
            if (DesignModeHelper.IsDesignMode == false)
            {
                this.AppearanceHotTrackedText.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
                this.AppearanceHotTrackedText.Font = this.underlineFont;
                this.AppearanceHotTrackedText.Options.UseForeColor = true;
                this.AppearanceHotTrackedText.Options.UseFont = true;

                AppearanceCaption.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
                AppearanceCaption.Font = ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont;
                AppearanceCaption.Options.UseForeColor = true;
                AppearanceCaption.Options.UseFont = true;

                AppearanceText.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
                AppearanceText.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
                AppearanceText.Options.UseForeColor = true;
                AppearanceText.Options.UseFont = true;
            }
        }

        public void ConfigureForHotTracked()
        {
            // Runs the full non-hot-tracked setup first, so fonts and captions match and only hot
            // tracking and the text colour differ.
            ConfigureForNonHotTracked();
            AllowHotTrack = true;
            if (DesignModeHelper.IsDesignMode == false)
            {
                AppearanceText.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor;
            }
        }

        private Font underlineFont
        {
            get
            {
                // Built once from the skin's dialog font, so a later skin change does not rebuild
                // it.
                return _underlineFont ?? (_underlineFont = new Font(ProducerSkinManager.Instance.Common.DialogNormalControlFont, FontStyle.Underline));
            }
        }

        protected override AlertForm CreateAlertForm(Point location, AlertControl control, AlertInfo info)
        {
            return new MyAlertForm(location, control, info);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _underlineFont != null)
            {
                _underlineFont.Dispose();
                _underlineFont = null;
            }
        }
    }
}
