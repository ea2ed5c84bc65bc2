/*
 * Holds the sizes and fonts shared by every skin, independent of light or dark. The Font objects
 * are built once per instance in field initializers. The constructor then points each role
 * property at one of them, so several roles share the same Font object. Disposing a font taken
 * from one property therefore also affects every other property that refers to it. All font sizes
 * are given in pixels rather than points.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration
{
    public sealed class ProducerCommonSkinInfo
    {
        public ProducerCommonSkinInfo()
        {
            initialize();
        }

        /// <summary>
        /// Fixed pixel heights, the same for every skin.
        /// </summary>
        public int ButtonHeightPixel => 26;

        public int TextBoxSingleLineHeightPixel => 30;

        public int TextBoxLargeSingleLineHeightPixel => 43;

        /// <summary>
        /// The literal token text "{LinkColor}", returned unchanged on every read.
        /// </summary>
        public string LinkColorPlaceholder => "{LinkColor}";

        public Font MainFormStatusBarFont { get; private set; }

        public Font HeaderBoxFont { get; private set; }
        
        public Font DialogButtonFont { get; private set; }

        public Font DialogNormalControlFont { get; private set; }

        public Font DialogNormalControlBoldFont { get; private set; }

        public Font DialogNormalControlItalicFont { get; private set; }

        public Font DialogLargeControlFont { get; private set; }

        public Font DialogLargeBoldControlFont { get; private set; }

        public Font DialogSmallControlFont { get; private set; }

        public Font DialogSmallControlBoldFont { get; private set; }

        public Font OwnWizardCaptionFont { get; private set; }

        public Font NewWebsiteWizardHeaderFont { get; private set; }

        public Font GroupBoxTitleFont { get; private set; }

        public Font WindowCaptionFont { get; private set; }

        /// <summary>
        /// Field initializers run before the constructor body, so initialize() always finds these
        /// fonts already built; the constants below can be used here because they are compile-time
        /// constants.
        /// </summary>
        internal readonly Font _fontSmallRegular =
            new("Segoe UI", 11, FontStyle.Regular, FontUnit);
        internal readonly Font _fontSmallBold =
            new("Segoe UI", 11, FontStyle.Bold, FontUnit);
        internal readonly Font _fontNormalRegular =
            new("Segoe UI", FontSizeM, FontStyle.Regular, FontUnit);
        internal readonly Font _fontNormalBold =
            new("Segoe UI", FontSizeM, FontStyle.Bold, FontUnit);
        internal readonly Font _fontNormalItalic =
            new("Segoe UI", FontSizeM, FontStyle.Italic, FontUnit);
        internal readonly Font _fontLargeRegular =
            new("Segoe UI", FontSizeL, FontStyle.Regular, FontUnit);
        /// <summary>
        /// The semibold face is chosen through its own family name with Regular style, not through
        /// a FontStyle flag.
        /// </summary>
        internal readonly Font _fontLargeSemiBold =
            new("Segoe UI Semibold", FontSizeL, FontStyle.Regular, FontUnit);
        internal readonly Font _fontLargeBold =
            new("Segoe UI", FontSizeL, FontStyle.Bold, FontUnit);
        internal readonly Font _fontExtraLargeRegular =
            new("Segoe UI", FontSizeXL, FontStyle.Regular, FontUnit);

        internal const string FontName = "Segoe UI";
        internal const string FontNameSemiBold = "Segoe UI Semibold";

        private const int FontSizeS = 11;
        internal const int FontSizeM = 14;
        private const int FontSizeL = 17;
        private const int FontSizeXL = 22;

        /// <summary>
        /// With Pixel as the unit, FontSizeM of 14 means an em height of 14 pixels, not 14 points.
        /// </summary>
        internal const GraphicsUnit FontUnit = GraphicsUnit.Pixel;

        /// <summary>
        /// Maps roles onto the shared fonts. For example, HeaderBoxFont and GroupBoxTitleFont both
        /// receive _fontLargeSemiBold, and MainFormStatusBarFont, DialogSmallControlFont and
        /// WindowCaptionFont all receive _fontSmallRegular.
        /// </summary>
        private void initialize()
        {
            MainFormStatusBarFont = _fontSmallRegular;

            HeaderBoxFont = _fontLargeSemiBold;

            DialogButtonFont = _fontSmallBold;

            DialogNormalControlFont = _fontNormalRegular;
            DialogNormalControlBoldFont = _fontNormalBold;
            DialogNormalControlItalicFont = _fontNormalItalic;
            DialogLargeControlFont = _fontLargeRegular;
            DialogLargeBoldControlFont = _fontLargeBold;
            DialogSmallControlFont = _fontSmallRegular;
            DialogSmallControlBoldFont = _fontSmallBold;

            OwnWizardCaptionFont = _fontLargeRegular;

            NewWebsiteWizardHeaderFont = _fontExtraLargeRegular;

            GroupBoxTitleFont = _fontLargeSemiBold;

            WindowCaptionFont = _fontSmallRegular;
        }
    }
}
