/*
 * Supplies the Padding4 delete and tree-arrow SVG graphics as raw byte arrays, each cached after
 * its first read from ResourcesFiles.Padding4Resources. It also supplies fixed scale factors for
 * those graphics.
 */
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class Padding4ResourcesHolder : Padding4ResourcesHolderBase
    {
        private byte[] _i1;
        private byte[] _i2;
        private byte[] _i3;

        public override byte[] DeleteImage =>
            _i1 ?? (_i1 = ResourcesFiles.Padding4Resources.svg_padding4_delete_button);

        public override byte[] TreeArrowCollapsedImage =>
            _i2 ?? (_i2 = ResourcesFiles.Padding4Resources.svg_padding4_tree_arrow_collapsed);

        public override byte[] TreeArrowExpandedImage =>
            _i3 ?? (_i3 = ResourcesFiles.Padding4Resources.svg_padding4_tree_arrow_expanded);

        /// <summary>
        /// The scale factors are constants, not cached resources. The delete image uses 1, while
        /// TreeArrowImageScaleFactor is a single 0.8 value shared by both the collapsed and the
        /// expanded arrow images.
        /// </summary>
        public override float DeleteImageScaleFactor =>
            1f;

        public override float TreeArrowImageScaleFactor =>
            0.8f;
    }
}
