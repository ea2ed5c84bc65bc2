/*
 * Supplies the main form's DevExpress SvgImage icons and a CSS string for the light resource set.
 * On the first read, each icon is cast from its ResourcesFiles.MainFormResources entry to SvgImage
 * and the cast result is cached, so later reads return that same SvgImage.
 */
using DevExpress.Utils.Svg;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class MainFormResourcesHolder : MainFormResourcesHolderBase
    {
        private SvgImage _i1;
        private SvgImage _i2;
        private SvgImage _i3;
        private SvgImage _i4;
        private SvgImage _i5;

        /// <summary>
        /// The cast happens before the assignment, so _i1 holds the converted SvgImage. The cast
        /// runs only while the field is still null.
        /// </summary>
        public override SvgImage SwitchOffSvg =>
            _i1 ?? (_i1 = (SvgImage) ResourcesFiles.MainFormResources.switch_off);

        public override SvgImage SwitchOnSvg =>
            _i2 ?? (_i2 = (SvgImage) ResourcesFiles.MainFormResources.switch_on);

        public override SvgImage PopupMenuSubmenuArrowRight =>
            _i3 ?? (_i3 = (SvgImage) ResourcesFiles.MainFormResources.small_right);

        public override SvgImage HeadlineGearDown =>
            _i4 ?? (_i4 = (SvgImage) ResourcesFiles.MainFormResources.headline_gear_down);

        public override SvgImage LocalToolbarDropDownButtonArrow =>
            _i5 ?? (_i5 = (SvgImage) ResourcesFiles.MainFormResources.small_down);

        /// <summary>
        /// Unlike the icons, the CSS text is not cached. Each read goes straight to
        /// ResourcesFiles.MainFormResources.
        /// </summary>
        public override string InternalPreviewStylesCss =>
            ResourcesFiles.MainFormResources.InternalPreviewStylesCss;
    }
}
