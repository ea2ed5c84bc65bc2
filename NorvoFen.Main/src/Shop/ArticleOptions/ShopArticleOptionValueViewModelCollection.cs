/*
 * Fixes SortableBindingList to ShopArticleOptionValueViewModel items as one sealed, named list
 * type.
 */
using System.Collections.Generic;

using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.ArticleOptions
{
    public sealed class ShopArticleOptionValueViewModelCollection : SortableBindingList<ShopArticleOptionValueViewModel> 
    {
        #region constructors

        /// <summary>
        /// Passes the given list straight to the base constructor and adds no setup of its own.
        /// </summary>
        public ShopArticleOptionValueViewModelCollection(IList<ShopArticleOptionValueViewModel> collection) : base(collection)
        {
        }

        #endregion
    }
}
