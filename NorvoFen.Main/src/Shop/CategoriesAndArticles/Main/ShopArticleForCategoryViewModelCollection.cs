/*
 * Adds an ImageChanged event to the sortable article list, raised after any list-change
 * notification that names the Image property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
  public sealed class ShopArticleForCategoryViewModelCollection : SortableBindingList<ShopArticleForCategoryViewModel>
  {
    public ShopArticleForCategoryViewModelCollection(IList<ShopArticleForCategoryViewModel> collection)
      : base(collection)
    {
    }

    public event EventHandler ImageChanged;

    /// <summary>
    /// The base notification runs first, so bound views update before ImageChanged listeners.
    /// </summary>
    protected override void OnListChanged(ListChangedEventArgs e)
    {
      base.OnListChanged(e);

      if (e?.PropertyDescriptor?.Name == "Image")
      {
        ImageChanged?.Invoke(this, EventArgs.Empty);
      }
    }
  }
}
