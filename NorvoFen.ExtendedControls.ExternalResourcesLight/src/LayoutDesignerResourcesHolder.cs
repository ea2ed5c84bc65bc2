/*
 * Supplies the layout designer's images for the light resource set by overriding the base holder's
 * properties, each of which reads its item from ResourcesFiles.LayoutDesignerResources once and
 * keeps it in a private field. The first read of a property stores the resource, and every later
 * read returns that stored object, so all callers share one instance. Bitmaps are returned as
 * Image objects, while the properties named for SVG images return raw byte arrays for the caller
 * to turn into graphics.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class LayoutDesignerResourcesHolder : LayoutDesignerResourcesHolderBase
    {
        /// <summary>
        /// Caches for the seven Image properties. Each stays null until its property is first read,
        /// and it also stays null if the resource itself yields null, in which case the resource is
        /// read again on every call.
        /// </summary>
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;
        private Image _i5;
        private Image _i6;
        private Image _i7;
        /// <summary>
        /// Cached byte arrays for the five SVG properties. The same array is returned on every
        /// read, so a caller that writes into it changes the data all later readers see.
        /// </summary>
        private byte[] _s1;
        private byte[] _s2;
        private byte[] _s3;
        private byte[] _s4;
        private byte[] _s5;

        /// <summary>
        /// The ?? short-circuits once _i1 is set. On the first read, the assignment inside the
        /// parentheses both stores the resource and yields it as the result.
        /// </summary>
        public override Image SmallBanner =>
            _i1 ?? (_i1 = ResourcesFiles.LayoutDesignerResources.custom_layout_small_banner);

        public override Image LayoutImageNormal =>
            _i2 ?? (_i2 = ResourcesFiles.LayoutDesignerResources.layout_normal);

        public override Image LayoutImageHover =>
            _i3 ?? (_i3 = ResourcesFiles.LayoutDesignerResources.layout_hover);

        public override Image LayoutImageSelected =>
            _i4 ?? (_i4 = ResourcesFiles.LayoutDesignerResources.layout_selected);

        public override Image VariantImageNormal =>
            _i5 ?? (_i5 = ResourcesFiles.LayoutDesignerResources.variant_normal);

        public override Image VariantImageHover =>
            _i6 ?? (_i6 = ResourcesFiles.LayoutDesignerResources.variant_hover);

        public override Image VariantImageSelected =>
            _i7 ?? (_i7 = ResourcesFiles.LayoutDesignerResources.variant_selected);

        public override byte[] AddVariantSvgImage =>
            _s1 ?? (_s1 = ResourcesFiles.LayoutDesignerResources.add_variant);

        public override byte[] ShowMoreArrowSvgImage =>
            _s2 ?? (_s2 = ResourcesFiles.LayoutDesignerResources.more_arrow);

        public override byte[] ShowLessArrowSvgImage =>
            _s3 ?? (_s3 = ResourcesFiles.LayoutDesignerResources.less_arrow);

        public override byte[] OldLayoutsShowSvgImage =>
            _s4 ?? (_s4 = ResourcesFiles.LayoutDesignerResources.old_layouts_show);

        public override byte[] OldLayoutsHideSvgImage =>
            _s5 ?? (_s5 = ResourcesFiles.LayoutDesignerResources.old_layouts_hide);
    }
}
