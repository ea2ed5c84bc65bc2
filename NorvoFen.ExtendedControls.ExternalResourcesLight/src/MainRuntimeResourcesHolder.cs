/*
 * Supplies runtime graphics for the light resource set from ResourcesFiles.MainRuntimeResources:
 * four SVG items as byte arrays, plus one grey placeholder bitmap as an Image for ShopImageNone.
 * Each property fills its own field on first read and returns that field afterwards.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class MainRuntimeResourcesHolder : MainRuntimeResourcesHolderBase
    {
        /// <summary>
        /// Field numbers do not follow the property order or type, so pair each field with its
        /// property by reading the getter.
        /// </summary>
        private byte[] _i1;
        private byte[] _i3;
        private byte[] _i4;
        private Image _i5;
        private byte[] _i6;

        public override byte[] LargeStyleArticleImage =>
            _i1 ?? (_i1 = ResourcesFiles.MainRuntimeResources.SvgImg_LargeStyleArticle);

        public override byte[] SmallErrorImage =>
            _i3 ?? (_i3 = ResourcesFiles.MainRuntimeResources.svg_small_error);

        public override byte[] SmallOkImage =>
            _i4 ?? (_i4 = ResourcesFiles.MainRuntimeResources.svg_small_ok);

        public override Image ShopImageNone =>
            _i5 ?? (_i5 = ResourcesFiles.MainRuntimeResources.image_placeholder_grey);

        public override byte[] ItemTemplateImage =>
            _i6 ?? (_i6 = ResourcesFiles.MainRuntimeResources.SvgImg_ItemTemplate);
    }
}
