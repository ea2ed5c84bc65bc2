using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Container.Edit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Container
{
    /// <summary>
    /// This class combines all code for editing a container from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewContainerEditController
    {
        readonly IUpdateUI _owner;

        public PreviewContainerEditController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Finds the container through the article's paragraph. An unknown article ID throws here,
        /// since there is no existence check. A paragraph with no container passes null to the edit
        /// controller.
        /// </summary>
        public void EditContainerForArticle(int articleID)
        {
            // Look up article
            var project = MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);
            WebParagraph paragraph = article.Paragraph;
            var container = paragraph?.Container;

            // edit container
            var editController = new ContainerEditController(_owner);
            bool editedContainer = editController.EditContainer(container, paragraph);
            if (editedContainer == true)
            {
                // The whole current page is rebuilt only when the edit was confirmed; a cancelled
                // edit changes nothing.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
