/*
 * Supplies the four dark frame images for the article tab's selection filter from
 * TabArticleResources. Each image is loaded on the first read of its property and cached in a
 * private field, so later reads return the same instance.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable once ArrangeTypeModifiers

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class TabArticleResourcesHolder : TabArticleResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;

        /// <summary>
        /// Selected, selected-hover, unselected and unselected-hover each map to their own field
        /// _i1 to _i4. Changing one state's resource does not affect the others.
        /// </summary>
        public override Image RahmenSelektiert => _i1 ?? (_i1 = TabArticleResources.tab_article_selection_filter_rahmen_selektiert);
        public override Image RahmenSelektiertHover => _i2 ?? (_i2 = TabArticleResources.tab_article_selection_filter_rahmen_selektiert_hover);
        public override Image RahmenUnselektiert => _i3 ?? (_i3 = TabArticleResources.tab_article_selection_filter_rahmen_unselektiert);
        public override Image RahmenUnselektiertHover => _i4 ?? (_i4 = TabArticleResources.tab_article_selection_filter_rahmen_unselektiert_hover);
    }
}
