/*
 * Supplies the dark set's five default page graphics as raw bytes, each loaded from
 * PageEditResources on first read and then kept in its own field.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;


    public sealed class PageEditResourcesHolder : PageEditResourcesHolderBase
    {
        private byte[] _i1;
        private byte[] _i2;
        private byte[] _i3;
        private byte[] _i4;
        private byte[] _i5;

        /// <summary>
        /// Page01 to Page05 map in order to svg_default_page_01 to _05, so Page03, for example,
        /// reads _i3, which is filled from svg_default_page_03.
        /// </summary>
        public override byte[] Page01 => this._i1 ??= PageEditResources.svg_default_page_01;
        public override byte[] Page02 => this._i2 ??= PageEditResources.svg_default_page_02;
        public override byte[] Page03 => this._i3 ??= PageEditResources.svg_default_page_03;
        public override byte[] Page04 => this._i4 ??= PageEditResources.svg_default_page_04;
        public override byte[] Page05 => this._i5 ??= PageEditResources.svg_default_page_05;
    }
}
