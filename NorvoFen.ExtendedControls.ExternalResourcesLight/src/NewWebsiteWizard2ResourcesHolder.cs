/*
 * Supplies the graphics for the NewWebsiteWizard2 holder in the light resource set, all from
 * ResourcesFiles.NewWebsiteWizard2Resources. Bitmaps are returned and cached as Image objects. The
 * SVG icons, returned as DevExpress SvgImage, are cached only as byte arrays and converted to
 * SvgImage each time their property is read.
 */
using System.Drawing;
using DevExpress.Utils.Svg;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class NewWebsiteWizard2ResourcesHolder : NewWebsiteWizard2ResourcesHolderBase
    {
        /// <summary>
        /// Image caches are matched to properties by their getters, not by number. For example,
        /// BadgeExpress uses _i7 and BadgeBusiness uses _i3.
        /// </summary>
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;
        private Image _i5;
        private Image _i6;
        private Image _i7;
        private Image _i8;
        /// <summary>
        /// These fields keep the raw SVG bytes, not SvgImage objects. The cast in each getter is a
        /// user-defined conversion from byte[], and it runs on every read, not just the first.
        /// </summary>
        private byte[] _s1;
        private byte[] _s2;
        private byte[] _s3;
        private byte[] _s4;

        /// <summary>
        /// The inner parentheses make the ?? run first, so the conversion applies to the cached
        /// array whether it was just loaded or already stored.
        /// </summary>
        public override SvgImage ArrowClosed =>
            (SvgImage) (_s1 ?? (_s1 = ResourcesFiles.NewWebsiteWizard2Resources.svg_newwebsitewizard_arrow_closed));

        public override SvgImage ArrowOpen =>
            (SvgImage) (_s2 ?? (_s2 = ResourcesFiles.NewWebsiteWizard2Resources.svg_newwebsitewizard_arrow_open));

        public override SvgImage InfoIcon =>
            (SvgImage) (_s4 ?? (_s4 = ResourcesFiles.NewWebsiteWizard2Resources.svg_icon_info));

        public override Image ShadowAroundScreenshot =>
            _i1 ?? (_i1 = ResourcesFiles.NewWebsiteWizard2Resources.layout_browser);

        public override Image SelectionFrame =>
            _i2 ?? (_i2 = ResourcesFiles.NewWebsiteWizard2Resources.layout_selected);

        public override Image BadgeExpress =>
            _i7 ?? (_i7 = ResourcesFiles.NewWebsiteWizard2Resources.layout_badge_express);

        public override Image BadgeBusiness =>
            _i3 ?? (_i3 = ResourcesFiles.NewWebsiteWizard2Resources.layout_badge);

        public override Image LayoutOverlay =>
            _i5 ?? (_i5 = ResourcesFiles.NewWebsiteWizard2Resources.layout_overlay);

        public override SvgImage ButtonEye =>
            (SvgImage) (_s3 ?? (_s3 = ResourcesFiles.NewWebsiteWizard2Resources.svg_eye));

        public override Image GenericButton =>
            _i4 ?? (_i4 = ResourcesFiles.NewWebsiteWizard2Resources.generic_button);

        public override Image FilterGlass =>
            _i6 ?? (_i6 = ResourcesFiles.NewWebsiteWizard2Resources.filter_glass);
    }
}
