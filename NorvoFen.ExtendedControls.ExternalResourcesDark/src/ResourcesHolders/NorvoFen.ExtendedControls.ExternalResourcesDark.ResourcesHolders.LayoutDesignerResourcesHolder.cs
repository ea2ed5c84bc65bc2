/*
 * Provides the layout designer's artwork in two forms: seven Image members in _i1 to _i7, and five
 * byte[] members in _s1 to _s5 whose names mark them as SVG. All twelve read
 * LayoutDesignerResources once, on their first get, and return the stored value afterwards. The
 * two field prefixes keep the two value types apart.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class LayoutDesignerResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LayoutDesignerResourcesHolderBase
    {
        private Image _i1; public override Image SmallBanner { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.custom_layout_small_banner); } }
        /// <summary>
        /// Layout and variant images each come in normal, hover and selected states, making six
        /// separate resources; a control that changes state picks among three cached Images rather
        /// than altering one.
        /// </summary>
        private Image _i2; public override Image LayoutImageNormal { get { return _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.layout_normal); } }
        private Image _i3; public override Image LayoutImageHover { get { return _i3 ?? (_i3 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.layout_hover); } }
        private Image _i4; public override Image LayoutImageSelected { get { return _i4 ?? (_i4 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.layout_selected); } }
        private Image _i5; public override Image VariantImageNormal { get { return _i5 ?? (_i5 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.variant_normal); } }
        private Image _i6; public override Image VariantImageHover { get { return _i6 ?? (_i6 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.variant_hover); } }
        private Image _i7; public override Image VariantImageSelected { get { return _i7 ?? (_i7 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.variant_selected); } }
        /// <summary>
        /// The byte[] members return the cached array itself, so writing into it changes what every
        /// later caller of AddVariantSvgImage, or of any of the other four byte getters, receives.
        /// </summary>
        private byte[] _s1; public override byte[] AddVariantSvgImage { get { return _s1 ?? (_s1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.add_variant); } }
        private byte[] _s2; public override byte[] ShowMoreArrowSvgImage { get { return _s2 ?? (_s2 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.more_arrow); } }
        private byte[] _s3; public override byte[] ShowLessArrowSvgImage { get { return _s3 ?? (_s3 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.less_arrow); } }
        /// <summary>
        /// Show and hide for old layouts are two distinct resources, just as more_arrow and
        /// less_arrow above are two distinct resources.
        /// </summary>
        private byte[] _s4; public override byte[] OldLayoutsShowSvgImage { get { return _s4 ?? (_s4 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.old_layouts_show); } }
        private byte[] _s5; public override byte[] OldLayoutsHideSvgImage { get { return _s5 ?? (_s5 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.LayoutDesignerResources.old_layouts_hide); } }
    }
}
