/*
 * Looks up an article by ID in the current project, checks the result, and opens the editor for
 * the paragraph holding that article. When the editor reports a change, the current website page
 * is rebuilt through command routing and the owner refreshes its UI.
 */
using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphEditController
    {
        /// <summary>
        /// The same owner is handed to the paragraph editor and is refreshed after a successful
        /// edit.
        /// </summary>
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphEditController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary />
        /// <param name="articleID"></param>
        public void EditParagraphForArticle(int articleID)
        {
            WebProject project = AppHost.MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);
            // Runs before article.Paragraph is read, so the lookup result is checked before it is
            // used.
            Article.PreviewArticleCutController.CheckArticleExists(articleID, article);

            // Edits the paragraph that contains the article, not the article itself.
            WebParagraph paragraph = article.Paragraph;
            // The editor's boolean result gates the follow-up, and a false result leaves the page
            // and UI as they were.
            if (new Main.ContentOperations.Paragraph.Edit.ParagraphEditController(_owner).EditParagraph(paragraph))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
