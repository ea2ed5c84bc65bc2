/*
 * Cuts the given articles for an area article list by passing them, as an array, to the shared
 * article cut controller created for the owning list.
 */
#region

using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.Article.Cut;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListCutArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListCutArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void CutArticles(IEnumerable<WebArticle> articles)
        {
            // The wait cursor is shown for the length of the cut and is disposed when the using
            // block ends, even if the cut throws.
            using (new WaitCursor(_owner))
            {
                new ArticleCutController(_owner).
                    CutArticles(articles.ToArray());
            }
        }

        #endregion
    }
}
