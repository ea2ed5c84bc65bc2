/*
 * Supplies three Rahmen Images from HeaderArticleResources and one byte array from
 * LayoutDesignerResources, each cached on first get in its own field. The Image fields are _i1,
 * _i3 and _i4, with no _i2, and the byte array goes in _s1; each property reads and writes only
 * its own field.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class HeaderArticleResourcesHolder : ExternalResourcesBase.ResourcesHolders.HeaderArticleResourcesHolderBase
    {
        #region Properties

        public override Image RahmenSelektiert
        {
            get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HeaderArticleResources.header_article_selection_filter_rahmen_selektiert); }
        }

        public override Image RahmenUnselektiert
        {
            get { return _i3 ?? (_i3 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HeaderArticleResources.header_article_selection_filter_rahmen_unselektiert); }
        }

        public override Image RahmenUnselektiertHover
        {
            get { return _i4 ?? (_i4 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HeaderArticleResources.header_article_selection_filter_rahmen_unselektiert_hover); }
        }

        /// <summary>
        /// Unlike the other three, this property reads from LayoutDesignerResources, so a change to
        /// add_variant there changes this value too.
        /// </summary>
        public override byte[] PlusSvgImage
        {
            get { return _s1 ?? (_s1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.LayoutDesignerResources.add_variant); }
        }

        #endregion Properties

        #region Fields

        private Image _i1;
        private Image _i3;
        private Image _i4;
        private byte[] _s1;

        #endregion Fields
    }
}
