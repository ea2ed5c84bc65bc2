/*
 * Deletes one paragraph column by ID through ParagraphColumnDeleteController, then rebuilds the
 * current page and refreshes the owner.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Delete;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn
{
    internal sealed class PreviewParagraphColumnDeleteController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphColumnDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void DeleteParagraphColumn(int paragraphColumnID)
        {
            var paragraphColumn =
                MainHost.Instance.WebProject.ParagraphColumnManager.GetParagraphColumnByID(paragraphColumnID);

            // The shared column check from PreviewParagraphColumnCutController runs before the
            // null test below.
            PreviewParagraphColumnCutController.CheckParagraphColumnExists(paragraphColumnID, paragraphColumn);

            if (paragraphColumn != null)
            {
                new ParagraphColumnDeleteController(_owner).DeleteParagraphColumns(new[] {paragraphColumn});

                // The rebuild runs after every delete call that gets this far, with no result
                // check, and before the owner's UI refresh.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                _owner.PerformUpdateUI();
            }
        }
    }
}
