/*
 * Declares five abstract getters of the DevExpress.Utils.Svg SvgImage type and one abstract string
 * getter, InternalPreviewStylesCss, and leaves every value to a derived class; this type does not
 * inspect the string's content.
 */
using DevExpress.Utils.Svg;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class MainFormResourcesHolderBase
    {
        public abstract SvgImage SwitchOffSvg { get; }
        public abstract SvgImage SwitchOnSvg { get; }
        public abstract SvgImage PopupMenuSubmenuArrowRight { get; }
        public abstract SvgImage HeadlineGearDown { get; }
        public abstract SvgImage LocalToolbarDropDownButtonArrow { get; }
        public abstract string InternalPreviewStylesCss { get; }
    }
}
