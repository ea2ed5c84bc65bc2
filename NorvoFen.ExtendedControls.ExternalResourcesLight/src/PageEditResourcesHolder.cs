/*
 * Supplies five default page SVG graphics, Page01 to Page05, as raw byte arrays for the light
 * resource set. Each is read from ResourcesFiles.PageEditResources on first access, and the same
 * array is returned on later reads, so any change a caller writes into it persists for every other
 * reader.
 */
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class PageEditResourcesHolder : PageEditResourcesHolderBase
    {
        private byte[] _i1;
        private byte[] _i2;
        private byte[] _i3;
        private byte[] _i4;
        private byte[] _i5;

        /// <summary>
        /// PageNN reads svg_default_page_NN into field _iN, with N running from 1 to 5.
        /// </summary>
        public override byte[] Page01 =>
            _i1 ?? (_i1 = ResourcesFiles.PageEditResources.svg_default_page_01);

        public override byte[] Page02 =>
            _i2 ?? (_i2 = ResourcesFiles.PageEditResources.svg_default_page_02);

        public override byte[] Page03 =>
            _i3 ?? (_i3 = ResourcesFiles.PageEditResources.svg_default_page_03);

        public override byte[] Page04 =>
            _i4 ?? (_i4 = ResourcesFiles.PageEditResources.svg_default_page_04);

        public override byte[] Page05 =>
            _i5 ?? (_i5 = ResourcesFiles.PageEditResources.svg_default_page_05);
    }
}
