/*
 * Supplies the dark set's padding editor graphics: delete and tree arrow icons as cached raw
 * bytes, along with fixed scale factors for drawing them.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

    public sealed class Padding4ResourcesHolder : Padding4ResourcesHolderBase
    {
        private byte[] _i1;
        private byte[] _i2;
        private byte[] _i3;
        public override byte[] DeleteImage => this._i1 ??= Padding4Resources.svg_padding4_delete_button;
        public override byte[] TreeArrowCollapsedImage => this._i2 ??= Padding4Resources.svg_padding4_tree_arrow_collapsed;
        public override byte[] TreeArrowExpandedImage => this._i3 ??= Padding4Resources.svg_padding4_tree_arrow_expanded;
        /// <summary>
        /// The scale factors are constants, so they need no backing field. Delete uses 1, and both
        /// tree arrows share 0.8.
        /// </summary>
        public override float DeleteImageScaleFactor => 1f;
        public override float TreeArrowImageScaleFactor => 0.8f;
    }
}
