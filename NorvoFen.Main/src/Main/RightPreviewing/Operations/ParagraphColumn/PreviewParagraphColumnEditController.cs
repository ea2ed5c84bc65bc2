/*
 * Opens the paragraph-column editor for the column that holds a given article, as requested from
 * the preview. The article is looked up by ID and checked for existence, and its ParagraphColumn
 * goes to ParagraphColumnEditController. Only a true result leads to BuildWebsiteCurrentPage and a
 * UI refresh.
 */
using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Edit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.ParagraphColumn
{
    internal sealed class PreviewParagraphColumnEditController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphColumnEditController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary />
        /// <param name="articleID"></param>
        public void EditParagraphColumnForArticle(int articleID)
        {
            WebProject project = AppHost.MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);
            // The article check comes from PreviewArticleCutController; once it returns, the
            // article is used directly.
            Article.PreviewArticleCutController.CheckArticleExists(articleID, article);

            // The column edited is the article's parent column, not one addressed by its own ID.
            WebParagraphColumn column = article.ParagraphColumn;

            // The build command and the refresh run only when EditParagraphColumn returns true.
            if (new ParagraphColumnEditController(_owner).EditParagraphColumn(column))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
