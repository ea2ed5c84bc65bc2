/*
 * Fixes SortableBindingList to ShopArticleOptionViewModel items as one sealed, named list type.
 */
using System.Collections.Generic;

using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.ArticleOptions
{
    public sealed class ShopArticleOptionViewModelCollection : SortableBindingList<ShopArticleOptionViewModel> 
    {
        #region constructors

        /// <summary>
        /// Hands the given list unchanged to the base constructor; this type adds no other state or
        /// behavior.
        /// </summary>
        public ShopArticleOptionViewModelCollection(IList<ShopArticleOptionViewModel> collection) : base(collection)
        {
        }

        #endregion
    }
}
