/*
 * Applies a reorder of articles described by ArticlesReorderInformation. The moved article is
 * first relocated if its area, paragraph column or paragraph changed. Then the destination ID list
 * is stored in its given order, the start column and start paragraph are deleted once empty, and
 * symlinks of the destination column are refreshed. The result is the order helper's return value,
 * or false when the destination list has fewer than two IDs.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.MoveUpDown
{
    using System.Linq;
    using RuntimeBase.Model;
    using RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
    using RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
    using ZetaAsync;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBase.ThreadPooling;
    using NorvoFen.RuntimeBusinessLogic.Webbing;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using MiscCollections = NorvoFen.RuntimeBase.Collections;

    internal sealed class ArticleChangeOrderController
    {
        private readonly IUpdateUI _owner;

        public ArticleChangeOrderController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public bool ReorderArticles(ArticlesReorderInformation reorderInformation)
        {
            WebProject webProject = MainHost.Instance.Project;

            bool returnValue;

            // Any one of the three differing counts as a move; otherwise the article keeps its
            // place and only the order below can change.
            if (reorderInformation.DestinationAreaName != reorderInformation.StartAreaName
                || reorderInformation.DestinationParagraphColumnID
                != reorderInformation.StartParagraphColumnID
                || reorderInformation.DestinationParagraphID
                != reorderInformation.StartParagraphID)
            {
                WebArticle movedWebArticle =
                    webProject.ArticleManager.GetArticleByID(
                        reorderInformation.MovedArticleID);

                movedWebArticle.AreaName = reorderInformation.DestinationAreaName;
                movedWebArticle.ParagraphColumnID =
                    reorderInformation.DestinationParagraphColumnID;
                movedWebArticle.ParagraphID = reorderInformation.DestinationParagraphID;
                movedWebArticle.Store();
            }

            WebArticle firstArticle = null;

            // A list of zero or one IDs has no order to set, so the result is false and no symlink
            // refresh happens, even if the article was moved above.
            if (reorderInformation.DestinationArticleIDs != null
                && reorderInformation.DestinationArticleIDs.Length > 1)
            {
                var articles =
                    webProject.ArticleManager.GetArticlesByIDs(
                        reorderInformation.DestinationArticleIDs);

                // The join walks the ID array, so the result follows its order: IDs 7, 3, 5 give
                // articles 7, 3, 5 in whatever order they were loaded. IDs with no loaded article
                // drop out.
                var reorderableArticlesOfCorrectWalking =
                    from i in reorderInformation.DestinationArticleIDs
                    join o in articles
                    on i equals o.ID
                    select o;

                // Runs with AsynchronousMode.None and full store information, so positions are set
                // before the empty-container checks below.
                returnValue = OrderPositionHelper.EnsureOrderPositionsSet(
                    reorderableArticlesOfCorrectWalking,
                    new OrderPositionStoreInformation
                    {
                        AsynchronousMode = AsynchronousMode.None,
                        StoreInformation = StoreInformation.All
                    });

                // Taken from the loaded collection, not the ordered one; it is used only to reach
                // the destination column for the symlink refresh.
                firstArticle = articles.FirstOrDefault();
            }
            else
            {
                returnValue = false;
            }

            int remainingArticleCount =
                webProject.ParagraphColumnManager.CountArticlesForParagraphColumn(
                    reorderInformation.StartParagraphColumnID,
                    ArticleActiveMode.No);

            // The column is deleted before the paragraph's columns are counted, so the count no
            // longer includes it and a paragraph whose only column just emptied is deleted too.
            if (remainingArticleCount <= 0)
            {
                // Sämtliche Artikel wurden verschoben - also sollte
                // auch keine Spalte und kein Absatz mehr vorhanden sein.
                webProject.ParagraphColumnManager.GetParagraphColumnByID(
                    reorderInformation.StartParagraphColumnID
                    ).Delete();
            }

            int remainingParagraphColumnCount =
                webProject.ParagraphColumnManager.CountParagraphColumns(
                    reorderInformation.StartParagraphID);
            if (remainingParagraphColumnCount <= 0)
            {
                // Ups - also sollte auch der Absatz nicht mehr vorhanden
                // sein -> weg dmait!
                webProject.ParagraphManager.GetParagraphByID(
                    reorderInformation.StartParagraphID).Delete();
            }

            if (firstArticle != null)
            {
                // Symlinks ensurenen
                StoreInformation possibleSymlinkStoreInformation =
                    StoreInformation.All.Clone();

                EntitySymlinkUpToDateEnsurer ensurer =
                    new EntitySymlinkUpToDateEnsurer(webProject);

                ensurer.EnsurePossibleSymlinksUpToDate(possibleSymlinkStoreInformation,
                    firstArticle.ParagraphColumn, ThreadPoolUsage.Parallel, true);
            }

            return returnValue;
        }
    }
}
