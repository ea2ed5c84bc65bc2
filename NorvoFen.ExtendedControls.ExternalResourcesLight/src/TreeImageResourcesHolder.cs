/*
 * Supplies the tree node icons and three drag-and-drop position markers as DevExpress SvgImage
 * objects. Each getter reads its entry from TreeImageResources, casts it to SvgImage and stores
 * the result in its own field. The lookup and cast therefore happen on the first read that yields
 * a non-null value, and later reads return the same SvgImage. Each field backs exactly one
 * property.
 */
using DevExpress.Utils.Svg;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class TreeImageResourcesHolder : TreeImageResourcesHolderBase
    {
        #region Svg Images

        private SvgImage _i1;
        private SvgImage _i2;
        private SvgImage _i3;
        private SvgImage _i4;
        private SvgImage _i5;
        private SvgImage _i6;
        private SvgImage _i7;
        private SvgImage _i8;
        private SvgImage _i9;
        private SvgImage _i10;
        private SvgImage _i11;

        /// <summary>
        /// If the lookup or the cast throws, the assignment never runs and the field stays null, so
        /// the exception happens again on every read instead of being cached.
        /// </summary>
        public override SvgImage TreeIconDocument => _i1 ?? (_i1 = (SvgImage)TreeImageResources.svg_tree_icon_document);
        public override SvgImage TreeIconHidden => _i2 ?? (_i2 = (SvgImage)TreeImageResources.svg_tree_icon_hidden);
        public override SvgImage TreeIconInactive => _i3 ?? (_i3 = (SvgImage)TreeImageResources.svg_tree_icon_inactive);
        public override SvgImage TreeIconLink => _i4 ?? (_i4 = (SvgImage)TreeImageResources.svg_tree_icon_link);
        public override SvgImage TreeIconProjectfolder => _i5 ?? (_i5 = (SvgImage)TreeImageResources.svg_tree_icon_projectfolder);
        public override SvgImage TreeIconProject => _i6 ?? (_i6 = (SvgImage)TreeImageResources.svg_tree_icon_project);
        public override SvgImage TreeIconRootDocument => _i7 ?? (_i7 = (SvgImage)TreeImageResources.svg_tree_icon_root_document);
        public override SvgImage TreeIconTemplate => _i8 ?? (_i8 = (SvgImage)TreeImageResources.svg_tree_icon_template);
        /// <summary>
        /// The drag-drop markers come from the zp_arrow_move entries instead of the svg_tree_icon
        /// ones, but they cache the same way.
        /// </summary>
        public override SvgImage TreeIconDragDropAbove => _i9 ?? (_i9 = (SvgImage)TreeImageResources.zp_arrow_move_above);
        public override SvgImage TreeIconDragDropBelow => _i10 ?? (_i10 = (SvgImage)TreeImageResources.zp_arrow_move_below);
        public override SvgImage TreeIconDragDropInside => _i11 ?? (_i11 = (SvgImage)TreeImageResources.zp_arrow_move_inside);

        #endregion
    }
}
