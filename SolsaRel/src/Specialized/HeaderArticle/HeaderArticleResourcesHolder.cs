/*
 * Caches six header-article images in static fields, so each resource is read from
 * HeaderArticleResources only once. Each getter returns the cached image, or on first use fetches
 * and stores it. Four are frame images for selected and unselected entries with hover variants,
 * and two are the plus button in normal and hover state.
 */
using System.Drawing;

namespace SolsaRel.Specialized.HeaderArticle
{
    // Ressourcen-Merken
    internal static class HeaderArticleResourcesHolder
    {
        private static Image _i1;
        private static Image _i2;
        private static Image _i3;
        private static Image _i4;
        private static Image _i5;
        private static Image _i6;

        /// <summary>
        /// The null-coalescing assignment is not locked, so two threads on first use could each
        /// fetch the image before one is stored.
        /// </summary>
        public static Image RahmenSelektiert => _i1 ?? (_i1 = HeaderArticleResources.header_article_selection_filter_rahmen_selektiert);
        public static Image RahmenSelektiertHover => _i2 ?? (_i2 = HeaderArticleResources.header_article_selection_filter_rahmen_selektiert_hover);
        public static Image RahmenUnselektiert => _i3 ?? (_i3 = HeaderArticleResources.header_article_selection_filter_rahmen_unselektiert);
        public static Image RahmenUnselektiertHover => _i4 ?? (_i4 = HeaderArticleResources.header_article_selection_filter_rahmen_unselektiert_hover);

        public static Image PlusNormal => _i5 ?? (_i5 = HeaderArticleResources.header_article_selection_plus);
        public static Image PlusHover => _i6 ?? (_i6 = HeaderArticleResources.header_article_selection_plus_hover);
    }
}
