/*
 * Supplies dark runtime graphics: the large style article, item template, small error and small ok
 * images as raw bytes, and a grey placeholder shop image as an Image. Every value is cached in its
 * own field after its first read.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

    public sealed class MainRuntimeResourcesHolder : MainRuntimeResourcesHolderBase
    {
        private byte[] _i1;
        private byte[] _i3;
        private byte[] _i4;
        private Image _i5;
        private byte[] _i6;

        public override byte[] LargeStyleArticleImage => this._i1 ??= MainRuntimeResources.SvgImg_LargeStyleArticle;
        public override byte[] SmallErrorImage => this._i3 ??= MainRuntimeResources.svg_small_error;
        public override byte[] SmallOkImage => this._i4 ??= MainRuntimeResources.svg_small_ok;
        /// <summary>
        /// This is the only member held as an Image rather than bytes, which is why its field _i5
        /// has a different type from the others.
        /// </summary>
        public override Image ShopImageNone => this._i5 ??= MainRuntimeResources.image_placeholder_grey;
        public override byte[] ItemTemplateImage => this._i6 ??= MainRuntimeResources.SvgImg_ItemTemplate;
    }
}
