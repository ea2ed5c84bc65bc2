/*
 * Looks up an article by its ID in the current web project, checks it, and opens its paragraph in
 * the paragraph editor from the preview. Only when EditParagraph returns true does it request a
 * rebuild of the current website page and then ask the owner to update its UI. The owner given to
 * the constructor is passed to the editor and refreshed afterwards.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphEditController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphEditController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void EditParagraphForArticle(int articleID)
        {
            WebProject webProject = MainHost.Instance.WebProject;
            WebArticle article = webProject.ArticleManager.GetArticleByID(articleID);
            PreviewArticleCutController.CheckArticleExists(articleID, article);
            WebParagraph paragraph = article.Paragraph;

            // When EditParagraph returns false, no rebuild or refresh is made.
            if (new ParagraphEditController(_owner).EditParagraph(paragraph))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
                    UICommandArgs.Empty);

                _owner.PerformUpdateUI();
            }
        }
    }
}
