/*
 * Pastes a paragraph from prepared add information. Only when ParagraphPasteController reports
 * success does it rebuild the current page and refresh the owner.
 */
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphPasteController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphPasteController(IUpdateUI owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// addInformation is passed through unchanged; PreviewParagraphAddController.Parse builds
        /// this kind of object from raw parameters.
        /// </summary>
        public void PasteParagraph(ParagraphAddInformation addInformation)
        {
            if (new ParagraphPasteController(_owner).PasteParagraph(addInformation))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
                    UICommandArgs.Empty);

                _owner.PerformUpdateUI();
            }
        }
    }
}
