/*
 * Copies either the given articles or the URLs of the selected articles for an area article list.
 * Both operations go through the shared article copy controller, created for the owning list on
 * each call.
 */
#region

using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.Article.Copy;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListCopyArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListCopyArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void CopyArticles(IEnumerable<WebArticle> articles)
        {
            // The articles are turned into an array, and the wait cursor is disposed when the
            // using block ends, even if copying throws.
            using (new WaitCursor(_owner))
            {
                new ArticleCopyController(_owner).
                    CopyArticles(articles.ToArray());
            }
        }

        /// <summary>
        /// The articles come from the current selection with UnwindAll rather than from a
        /// parameter, and no wait cursor is shown.
        /// </summary>
        public void CopyArticleUrls()
        {
            new ArticleCopyController(_owner).CopyArticleUrls(_owner.ListViewControl
                .SelectedItems.TypedSelection(TypedSelectionMode.UnwindAll).Articles);
        }

        #endregion
    }
}
