/*
 * Supplies the dark set's artwork for the second new website wizard. Vector icons for arrows, info
 * and an eye are exposed as SvgImage, while the screenshot shadow, selection frame, badges,
 * overlay, generic button and filter glass are exposed as bitmaps. Bitmaps are cached as Image
 * objects, but vector icons are cached only as their source bytes.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using DevExpress.Utils.Svg;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

    public sealed class NewWebsiteWizard2ResourcesHolder : NewWebsiteWizard2ResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;
        private Image _i5;
        private Image _i6;
        private Image _i7;

        private byte[] _s1;
        private byte[] _s2;
        private byte[] _s3;
        private byte[] _s4;

        /// <summary>
        /// The ??= sits inside the parentheses, so only the byte array is stored. The SvgImage
        /// conversion runs again on every read, unlike in MainFormResourcesHolder.
        /// </summary>
        public override SvgImage ArrowClosed => (SvgImage)(this._s1 ??= NewWebsiteWizard2Resources.svg_newwebsitewizard_arrow_closed);

        public override SvgImage ArrowOpen => (SvgImage)(this._s2 ??= NewWebsiteWizard2Resources.svg_newwebsitewizard_arrow_open);

        public override SvgImage InfoIcon => (SvgImage)(this._s4 ??= NewWebsiteWizard2Resources.svg_icon_info);

        /// <summary>
        /// Bitmap properties cache the Image itself. For example, a first read of
        /// ShadowAroundScreenshot loads layout_browser into _i1, and a second read returns _i1
        /// directly.
        /// </summary>
        public override Image ShadowAroundScreenshot => this._i1 ??= NewWebsiteWizard2Resources.layout_browser;

        public override Image SelectionFrame => this._i2 ??= NewWebsiteWizard2Resources.layout_selected;

        public override Image BadgeExpress => this._i7 ??= NewWebsiteWizard2Resources.layout_badge_express;

        public override Image BadgeBusiness => this._i3 ??= NewWebsiteWizard2Resources.layout_badge;

        public override Image LayoutOverlay => this._i5 ??= NewWebsiteWizard2Resources.layout_overlay;

        public override SvgImage ButtonEye => (SvgImage)(this._s3 ??= NewWebsiteWizard2Resources.svg_eye);

        public override Image GenericButton => this._i4 ??= NewWebsiteWizard2Resources.generic_button;

        public override Image FilterGlass => this._i6 ??= NewWebsiteWizard2Resources.filter_glass;
    }
}
