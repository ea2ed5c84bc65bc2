/*
 * Deletes articles through the shared article delete controller, refills the area list, and asks
 * TreeGotoController to go to an article when the result is WantGoto. It returns the delete
 * controller's result kind, or None when no articles were given.
 */
#region

using System;
using System.Linq;
using System.Collections.Generic;
using NorvoFen.Main.Main.ContentOperations.Article.Delete;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListDeleteArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListDeleteArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public ArticleDeleteResult DeleteArticles(IEnumerable<WebArticle>    articles,
                                                  ArticleDeleteInformation info = null)
        {
            WebArticle[] articleArray = articles.ToArray();

            // The sequence is turned into an array once, so the emptiness check and the delete
            // call see the same articles. An empty input skips both delete and refill.
            if (articleArray.Any())
            {
                ArticleDeleteResultInformation resultInfo = new ArticleDeleteController(_owner).
                    DeleteArticles(articleArray, info);

                // The list is refilled before the result is examined, so it is rebuilt even when
                // navigation follows or an unknown result throws.
                _owner.Refill(null, true);

                switch (resultInfo.DeleteResult)
                {
                    case ArticleDeleteResult.None:
                    case ArticleDeleteResult.Deleted:
                        break;
                    case ArticleDeleteResult.WantGoto:
                        // The result's page ID and article ID select that article on its page.
                        TreeGotoController.
                            Goto(
                                new SelectInfo
                                {
                                    PageID = resultInfo.PageID,
                                    ID     = resultInfo.ArticleID,
                                    Type   = AreaNodeType.Article
                                });
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                return resultInfo.DeleteResult;
            }

            return ArticleDeleteResult.None;
        }

        #endregion
    }
}
