/*
 * Supplies the dark set's main form vector images, for the on and off switch states, the submenu
 * and dropdown arrows and the headline gear, plus a CSS string for the internal preview. Each
 * image is converted to an SvgImage on its first read, and that converted object is what gets
 * cached.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using DevExpress.Utils.Svg;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;


    public sealed class MainFormResourcesHolder : MainFormResourcesHolderBase
    {
        private SvgImage _i1;
        private SvgImage _i2;
        private SvgImage _i3;
        private SvgImage _i4;
        private SvgImage _i5;

        /// <summary>
        /// The cast sits inside the ??= expression. The conversion therefore runs only once, and
        /// every later read returns the same SvgImage object.
        /// </summary>
        public override SvgImage SwitchOffSvg => this._i1 ??= (SvgImage)MainFormResources.switch_off;
        public override SvgImage SwitchOnSvg => this._i2 ??= (SvgImage)MainFormResources.switch_on;
        public override SvgImage PopupMenuSubmenuArrowRight => this._i3 ??= (SvgImage)MainFormResources.small_right;

        public override SvgImage HeadlineGearDown => this._i4 ??= (SvgImage)MainFormResources.headline_gear_down;
        public override SvgImage LocalToolbarDropDownButtonArrow => this._i5 ??= (SvgImage)MainFormResources.small_down;

        /// <summary>
        /// The CSS string has no backing field, so each read goes back to MainFormResources.
        /// </summary>
        public override string InternalPreviewStylesCss => MainFormResources.InternalPreviewStylesCss;
    }
}
