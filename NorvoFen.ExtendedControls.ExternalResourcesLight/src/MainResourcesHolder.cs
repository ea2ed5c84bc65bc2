/*
 * Supplies the mini minus and mini plus SVG graphics as raw byte arrays for the light resource
 * set. Each is fetched once from ResourcesFiles.MainResources and then returned from its cache
 * field.
 */
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class MainResourcesHolder : MainResourcesHolderBase
    {
        private byte[] _s1;
        private byte[] _s2;

        public override byte[] MiniMinus =>
            _s1 ?? (_s1 = ResourcesFiles.MainResources.svg_mini_minus);

        public override byte[] MiniPlus =>
            _s2 ?? (_s2 = ResourcesFiles.MainResources.svg_mini_plus);
    }
}
