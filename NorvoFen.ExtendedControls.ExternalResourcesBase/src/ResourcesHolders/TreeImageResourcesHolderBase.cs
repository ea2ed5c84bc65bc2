/*
 * Declares eleven abstract getters of the DevExpress.Utils.Svg SvgImage type and holds no state,
 * so each value is supplied by a derived class.
 */
using DevExpress.Utils.Svg;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class TreeImageResourcesHolderBase
    {
        public abstract SvgImage TreeIconDocument { get; }
        public abstract SvgImage TreeIconHidden { get; }
        public abstract SvgImage TreeIconInactive { get; }
        public abstract SvgImage TreeIconLink { get; }
        public abstract SvgImage TreeIconProjectfolder { get; }
        public abstract SvgImage TreeIconProject { get; }
        public abstract SvgImage TreeIconRootDocument { get; }
        public abstract SvgImage TreeIconTemplate { get; }
        /// <summary>
        /// The three TreeIconDragDrop getters are separate from the eight TreeIcon getters above,
        /// and this type neither relates them nor selects among them.
        /// </summary>
        public abstract SvgImage TreeIconDragDropAbove { get; }
        public abstract SvgImage TreeIconDragDropBelow { get; }
        public abstract SvgImage TreeIconDragDropInside { get; }
    }
}
