/*
 * Cuts articles by running edit access checks first, then placing their IDs on the application
 * clipboard with the flag set to false. The command routing engine is notified afterwards. The
 * checks sit in empty using blocks, so if any Check call throws, nothing reaches the clipboard.
 */
using System.Linq;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleCut
{
   internal sealed class ArticleCutController
   {
      private readonly IUpdateUI _owner;

      public ArticleCutController(IUpdateUI owner)
      {
         _owner = owner;
      }

      public void CutArticles(WebArticle[] articles)
      {
         checked
         {
            if (articles.Length == 0)
            {
               return;
            }

            // All later checks use the first article's project, and only the first article's page
            // gets the page-level check, so every article is assumed to share that project and
            // page.
            WebArticle firstArticle = articles[0];
            WebProject webProject = firstArticle.WebProject;

            // access control check
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, firstArticle.Page))
            {
            }

            // Each article is checked separately, so one failing article stops the whole cut
            // before the clipboard changes.
            foreach (WebArticle art in articles)
            {
               using (webProject.AccessControlCentral.Check(AccessOperation.Edit, art))
               {
               }
            }

            // Unlike the copy controller's call, this passes false.
            ProducerClipboard.PutArticlesOnClipboard(articles.Select(s => s.ID).ToIntCollection(), false);
            UICommandRoutingEngine.Current.NotifyStateDirty();
         }
      }
   }
}
