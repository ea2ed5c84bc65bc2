/*
 * Applies an article move described by ArticlesReorderInformation. If the article's area,
 * paragraph or paragraph column changed, it is relocated. Order positions in the destination are
 * then rewritten from the given ID sequence. Finally the start column and start paragraph are
 * deleted if they are left empty. The project comes from MainHost, not from the data passed in.
 */
using System.Linq;
using ZetaAsync;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.Model;

#pragma warning disable 693

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.MoveUpDown
{
  /// <summary>
  /// Describes one move: where the moved article came from and went to, plus DestinationArticleIDs,
  /// the destination's article IDs in their new order.
  /// </summary>
  internal sealed class ArticlesReorderInformation
  {
    public string StartAreaName { get; set; }
    public int StartParagraphID { get; set; }
    public int StartParagraphColumnID { get; set; }
    public int[] StartArticleIDs { get; set; }
    public string DestinationAreaName { get; set; }
    public int DestinationParagraphID { get; set; }
    public int DestinationParagraphColumnID { get; set; }
    public int[] DestinationArticleIDs { get; set; }
    public int MovedArticleID { get; set; }
  }

  internal sealed class ArticleChangeOrderController
  {
    #region private fields

    private readonly IUpdateUI _owner;

    #endregion private fields

    #region constructors and destructor

    public ArticleChangeOrderController(IUpdateUI owner)
    {
      _owner = owner;
    }

    #endregion constructors and destructor

    #region public methods

    /// <summary>
    /// Removes empty paragraph columns
    /// </summary>
    public bool ReorderArticles(ArticlesReorderInformation reorderInformation)
    {
      var webProject = MainHost.Instance.WebProject;

      var destinationHasChanged = false;
      //
      // handle destination
      //
      if (reorderInformation.DestinationAreaName != reorderInformation.StartAreaName ||
          reorderInformation.DestinationParagraphColumnID != reorderInformation.StartParagraphColumnID ||
          reorderInformation.DestinationParagraphID != reorderInformation.StartParagraphID)
      {
        // Any one of the three location fields differing counts as a move; the article gets all
        // three destination values and is stored before the ordering step loads the destination
        // articles.
        var article = webProject.ArticleManager.GetArticleByID(reorderInformation.MovedArticleID);
        article.AreaName = reorderInformation.DestinationAreaName;
        article.ParagraphColumnID = reorderInformation.DestinationParagraphColumnID;
        article.ParagraphID = reorderInformation.DestinationParagraphID;
        article.Store();
      }

      //
      // handle area order - when more then one article
      //
      if (reorderInformation.DestinationArticleIDs != null &&
           reorderInformation.DestinationArticleIDs.Length > 1)
      {
        // A null list or a single ID needs no ordering, so both skip this step.
        var unorderedArticles = webProject.ArticleManager.GetArticlesByIDs(reorderInformation.DestinationArticleIDs);

        //
        // reorder articles in area
        //
        var orderedArticles = reorderInformation.DestinationArticleIDs.Join(unorderedArticles,
          i => i,
          o => o.ID,
          (i, o) => o);

        // Join keeps the order of DestinationArticleIDs and drops IDs that did not load; for IDs
        // [5, 3, 9] the articles are passed as 5, 3, 9. Only this result is returned, so a move
        // without a reorder step reports false.
        destinationHasChanged = orderedArticles.EnsureOrderPositionsSet(null,
            AsynchronousMode.Synchronous,
            StoreInformation.All);
      }

      //
      // handle start area
      //

      var articleCountForParagraphColumn = webProject.ParagraphColumnManager.CountArticlesForParagraphColumn(reorderInformation.StartParagraphColumnID,
        ArticleActiveMode.Active);
      // Counts active articles only, so a column holding nothing but inactive ones is deleted too.
      if (articleCountForParagraphColumn <= 0)
        webProject.ParagraphColumnManager.GetParagraphColumnByID(reorderInformation.StartParagraphColumnID).Delete();

      // Counted after the possible column deletion, so removing the last column also removes its
      // paragraph.
      var paragraphColumnCount = webProject.ParagraphColumnManager.CountParagraphColumns(reorderInformation.StartParagraphID);
      if (paragraphColumnCount <= 0)
        webProject.ParagraphManager.GetParagraphByID(reorderInformation.StartParagraphID).Delete();

      return destinationHasChanged;
    }
    
    #endregion public methods
  }
}
