/*
 * Opens the combined category and article management dialog for picking an article and reports
 * either a cancel or the chosen article's ID.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Select
{
  public static class SelectShopArticleHelper
  {
    #region SelectArticleResult

    public sealed class SelectArticleResult
    {
      #region Properties

      #region Public

      public int ArticleId { get; set; }

      public bool Canceled { get; set; }

      #endregion

      #endregion
    }

    #endregion

    /// <summary>
    /// Any result other than OK, including closing the window, gives Canceled true with ArticleId
    /// left at 0; only on OK is the ID read from the dialog, before it is disposed.
    /// </summary>
    public static SelectArticleResult SelectArticle(ShopArticleModel initialArticleToSelect)
    {
      using (var dialog = new CombinedCategoryArticleManagementForm())
      {
        dialog.Initialize(initialArticleToSelect, true);
        if (dialog.ShowDialog(MainHost.GetIntelligentActiveForm()) != System.Windows.Forms.DialogResult.OK)
        {
          var result = new SelectArticleResult();
          result.Canceled = true;

          return result;
        } // if (dialog.ShowDialog(MainHost.GetIntelligentActiveForm()) != System.Windows.Forms.DialogResult.OK)

        {
          var result = new SelectArticleResult();
          result.Canceled = false;
          result.ArticleId = dialog.GetSelectedArticleId();

          return result;
        } // else: if (dialog.ShowDialog(MainHost.GetIntelligentActiveForm()) != System.Windows.Forms.DialogResult.OK)
      } // using: dialog
    }
  }
}
