/*
 * Hands articles to the external edit manager one by one. Each hand-off happens while a page-level
 * check on the first article's page and an edit check on that article are both open. Unlike cut, a
 * null array is accepted and ignored.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ExternEditing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Gallery;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleExternal
{
   internal sealed class ArticleExternalController
   {
      private readonly IUpdateUI _owner;

      public ArticleExternalController(IUpdateUI owner)
      {
         _owner = owner;
      }

      public void EditArticles(WebArticle[] articles)
      {
         checked
         {
            if(articles == null || articles.Length == 0)
            {
               return;
            }

            WebArticle firstArticle = articles[0];
            var webProject = firstArticle.WebProject;
            // This scope stays open for the whole loop, so it is disposed only after the last
            // article has been started.
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, firstArticle.Page))
            {
               foreach (var art in articles)
               {
                  // If this check throws, the earlier articles have already been started and the
                  // later ones are skipped.
                  using (webProject.AccessControlCentral.Check(AccessOperation.Edit, art))
                  {
                     MainHost.Instance.ExternEditManager.StartEditingItem(art);
                  }
               }
            }
         }
      }
   }
}
