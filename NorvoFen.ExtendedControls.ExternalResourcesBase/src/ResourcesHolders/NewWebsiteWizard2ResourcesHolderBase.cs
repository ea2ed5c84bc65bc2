/*
 * Declares eleven abstract getters, four of DevExpress SvgImage type and seven System.Drawing
 * Image values, so it imports both namespaces, and a derived class must override all of them.
 */
using System.Drawing;
using DevExpress.Utils.Svg;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class NewWebsiteWizard2ResourcesHolderBase
    {
        /// <summary>
        /// ArrowClosed and ArrowOpen are separate members, and this type does not choose which one
        /// applies.
        /// </summary>
        public abstract SvgImage ArrowClosed { get; }
        public abstract SvgImage ArrowOpen { get; }
        public abstract SvgImage InfoIcon { get; }
        public abstract Image ShadowAroundScreenshot { get; }
        public abstract Image SelectionFrame { get; }
        public abstract Image BadgeExpress { get; }
        public abstract Image BadgeBusiness { get; }
        public abstract Image LayoutOverlay { get; }
        public abstract SvgImage ButtonEye { get; }
        public abstract Image GenericButton { get; }
        public abstract Image FilterGlass { get; }
    }
}
