/*
 * Deletes one paragraph by ID through ParagraphDeleteController, then rebuilds the current page
 * and refreshes the owner.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Delete;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphDeleteController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void DeleteParagraph(int paragraphID)
        {
            var paragraph = MainHost.Instance.WebProject.ParagraphManager.GetParagraphByID(paragraphID);

            // The shared check from PreviewParagraphCutController runs before the null test below.
            PreviewParagraphCutController.CheckParagraphExists(paragraphID, paragraph);

            if (paragraph != null)
            {
                new ParagraphDeleteController(_owner).DeleteParagraphs(new[] {paragraph});

                // Unlike the paste and edit paths, the rebuild here does not depend on a result
                // from the delete call.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                _owner.PerformUpdateUI();
            }
        }
    }
}
