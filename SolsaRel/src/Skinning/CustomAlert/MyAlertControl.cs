/*
 * Alert control that applies fixed skin colors and fonts to its caption, its text and its
 * hot-tracked text, and opens each alert in a MyAlertForm window. The constructor starts in the
 * non-hot-tracked look. ConfigureForHotTracked reapplies that look, then turns hot tracking on and
 * paints ordinary text in the link color. The underlined font is created on first use and disposed
 * with the control.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;

namespace SolsaRel.Skinning.CustomAlert
{
    public class MyAlertControl : AlertControl
    {
        /// <summary>
        /// Underlined font cached by underlineFont and released in Dispose.
        /// </summary>
        private Font _underlineFont;

        public MyAlertControl()
        {
            ConfigureForNonHotTracked();
        }


        public void ConfigureForNonHotTracked()
        {
            AllowHotTrack = false;

            AppearanceHotTrackedText.ForeColor = SkinHelper.LinkColor;
            AppearanceHotTrackedText.Font = underlineFont;
            AppearanceHotTrackedText.Options.UseForeColor = true;
            AppearanceHotTrackedText.Options.UseFont = true;

            AppearanceCaption.ForeColor = SkinHelper.DialogElementTextColor;
            AppearanceCaption.Font = SkinHelper.DialogNormalControlBoldFont;
            AppearanceCaption.Options.UseForeColor = true;
            AppearanceCaption.Options.UseFont = true;

            AppearanceText.ForeColor = SkinHelper.DialogElementTextColor;
            AppearanceText.Font = SkinHelper.DialogNormalControlFont;
            AppearanceText.Options.UseForeColor = true;
            AppearanceText.Options.UseFont = true;
        }

        public void ConfigureForHotTracked()
        {
            // All appearances are reset first, so switching between the two configure methods
            // gives the same result each time, whatever the order of the calls.
            ConfigureForNonHotTracked();
            AllowHotTrack = true;
            AppearanceText.ForeColor = SkinHelper.LinkColor;
        }

        private Font underlineFont
        {
            get
            {
                // The font is built from the dialog control font with underline style on the first
                // read, and the same instance is returned after that.
                return _underlineFont ??
                       (_underlineFont = new Font(SkinHelper.DialogNormalControlFont, FontStyle.Underline));
            }
        }

        /// <summary>
        /// Every alert window this control opens is a MyAlertForm.
        /// </summary>
        protected override AlertForm CreateAlertForm(Point location, AlertControl control, AlertInfo info)
        {
            return new MyAlertForm(location, control, info);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Setting the field to null after disposal means a later read of underlineFont builds
            // a new font instead of returning the disposed one.
            if (disposing && _underlineFont != null)
            {
                _underlineFont.Dispose();
                _underlineFont = null;
            }
        }
    }
}
