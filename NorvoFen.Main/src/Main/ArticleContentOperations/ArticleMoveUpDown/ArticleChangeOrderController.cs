/*
 * Applies a drag reorder described by ArticlesReorderInformation. The moved article is first
 * relocated if its area, column or paragraph changed. The destination articles are then stored in
 * the listed order through OrderPositionHelper. Finally, the start paragraph column and the start
 * paragraph are deleted if they became empty. The project always comes from MainHost, not from the
 * articles. The result tells the caller whether the page must be re-rendered.
 */
using System.Collections.Generic;
using System.Linq;
using ZetaAsync;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleMoveUpDown
{
   internal sealed class ArticleChangeOrderController
   {
      private readonly IUpdateUI _owner;

      public ArticleChangeOrderController(IUpdateUI owner)
      {
         _owner = owner;
      }

      #region class helpers

      /// <summary>
      /// Returns false whenever fewer than two destination IDs are given; otherwise it returns the
      /// value from EnsureOrderPositionsSet.
      /// </summary>
      public bool ReorderArticles(ArticlesReorderInformation reorderInformation)
      {
         WebProject webProject = MainHost.Instance.WebProject;

         // Any single difference is enough to move the article; for example, the same column ID
         // with a different area name still relocates it.
         if(reorderInformation.DestinationAreaName != reorderInformation.StartAreaName ||
            reorderInformation.DestinationParagraphColumnID != reorderInformation.StartParagraphColumnID ||
            reorderInformation.DestinationParagraphID != reorderInformation.StartParagraphID)
         {
            WebArticle movedArticle = webProject.ArticleManager.GetArticleByID(reorderInformation.MovedArticleID);
            movedArticle.AreaName = reorderInformation.DestinationAreaName;
            movedArticle.ParagraphColumnID = reorderInformation.DestinationParagraphColumnID;
            movedArticle.ParagraphID = reorderInformation.DestinationParagraphID;
            movedArticle.Store();
         }

         bool needsPageRender;

         // With no list or a single ID there is no relative order to store.
         if(reorderInformation.DestinationArticleIDs != null && reorderInformation.DestinationArticleIDs.Length > 1)
         {
            IEnumerable<WebArticle> destinationArticles = webProject.ArticleManager.GetArticlesByIDs(reorderInformation.DestinationArticleIDs);
            // Join keeps the order of DestinationArticleIDs, not the order GetArticlesByIDs
            // returns. IDs with no matching article drop out, and a repeated ID yields the article
            // twice.
            IEnumerable<WebArticle> orderedDestinationArticles = reorderInformation.DestinationArticleIDs.Join(destinationArticles, i => i, o => o.ID, (i, o) => o);

            // Runs synchronously, so the returned flag is final before cleanup starts.
            needsPageRender = OrderPositionHelper.EnsureOrderPositionsSet(orderedDestinationArticles, null, AsynchronousMode.Synchronous, StoreInformation.All);
         }

         else
         {
            needsPageRender = false;
         }

         // Cleanup runs even when the article stayed in place, deleting a start column left with
         // zero articles.
         int countArticlesInStartParagraphColumn = webProject.ParagraphManager.CountArticlesForParagraphColumn(reorderInformation.StartParagraphColumnID);

         if(countArticlesInStartParagraphColumn <= 0)
         {
            webProject.ParagraphManager.GetParagraphColumnByID(reorderInformation.StartParagraphColumnID).Delete();
         }

         // The paragraph is counted after the column delete, so removing its last column lets this
         // count reach zero and the paragraph is deleted too.
         int countParagraphColumnsInStartParagraph = webProject.ParagraphManager.CountParagraphColumns(reorderInformation.StartParagraphID);

         if(countParagraphColumnsInStartParagraph <= 0)
         {
            webProject.ParagraphManager.GetParagraphByID(reorderInformation.StartParagraphID).Delete();
         }

         return needsPageRender;
      }

      #endregion
   }
}
