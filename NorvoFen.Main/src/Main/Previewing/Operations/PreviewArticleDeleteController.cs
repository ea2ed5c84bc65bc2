/*
 * Deletes one article that the preview names by ID, then rebuilds the preview and navigates if
 * needed. The lookup goes through the shared CheckArticleExists, so a missing ID ends in an
 * exception before anything is deleted. ArticleDeleteController does the deletion on a one-element
 * array and reports a result together with a page and article ID. The result decides two things in
 * turn: whether the preview is rebuilt and the UI refreshed, and whether the tree jumps to another
 * page and article.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleDelete;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Main.PageSection.TreePageCore;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Web;
using NorvoFen.RuntimeBusinessLogic.Rendering.Csv;
using NorvoFen.RuntimeBusinessLogic.Rendering.Plugins.Custom;
using NorvoFen.RuntimeBusinessLogic.Rendering.Zeta;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Pdf;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts.ResponsiveTable;
using NorvoFen.RuntimeBusinessLogic.Webbing.Mails.MailSending;
using NorvoFen.RuntimeBusinessLogic.Webbing.Members;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.SortItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Rss.Simple;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewArticleDeleteController
    {
        private readonly IUpdateUI _owner;
        
        public PreviewArticleDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #region DeleteArticle

        public void DeleteArticle(int articleID)
        {
            var article = MainHost.Instance.WebProject.ArticleManager.GetArticleByID(articleID);
            PreviewArticleCutController.CheckArticleExists(articleID, article);

            if (article != null)
            {
                // Einen Artikel löschen
                var delInfo = new ArticleDeleteController(_owner).DeleteArticles(new[] { article });
                // Every result except WasCanceled rebuilds the preview. WantGoto therefore also
                // rebuilds, and it does so before the navigation below.
                if (delInfo.DeleteResult != ArticleDeleteResult.WasCanceled)
                {
                    // Vorschau neu bauen.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                    _owner.PerformUpdateUI();
                }

                // WasDeleted and WasCanceled need no further step. WantGoto hands the page and
                // article IDs from the delete result to TreeGotoController.Goto. Any other enum
                // value throws ArgumentOutOfRangeException, so a new ArticleDeleteResult member
                // must get its own case here.
                switch (delInfo.DeleteResult)
                {
                    case ArticleDeleteResult.WasDeleted:
                        break;
                    case ArticleDeleteResult.WasCanceled:
                        break;
                    case ArticleDeleteResult.WantGoto:
                        TreeGotoController.Goto(delInfo.PageID, delInfo.ArticleID, true, false, true);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion
    }
}
