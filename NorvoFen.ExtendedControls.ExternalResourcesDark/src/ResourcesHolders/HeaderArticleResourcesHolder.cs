/*
 * Supplies the dark set's images for the header article selection frame, which can be selected,
 * unselected or unselected under hover, plus the bytes of a plus glyph. Each property fills its
 * private field on first read, so later reads skip the resource lookup.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;


    public sealed class HeaderArticleResourcesHolder : HeaderArticleResourcesHolderBase
    {
        private Image _i1;
        private Image _i3;
        private Image _i4;

        private byte[] _s1;


        public override Image RahmenSelektiert => this._i1 ??= HeaderArticleResources.header_article_selection_filter_rahmen_selektiert;

        public override Image RahmenUnselektiert => this._i3 ??= HeaderArticleResources.header_article_selection_filter_rahmen_unselektiert;

        public override Image RahmenUnselektiertHover => this._i4 ??= HeaderArticleResources.header_article_selection_filter_rahmen_unselektiert_hover;

        /// <summary>
        /// This is the only raw byte value here, and it is read from LayoutDesignerResources rather
        /// than HeaderArticleResources.
        /// </summary>
        public override byte[] PlusSvgImage => this._s1 ??= LayoutDesignerResources.add_variant;
    }
}
