/*
 * Pastes a paragraph column into an area list. The target comes from
 * AreaListAddParagraphColumnController.CreateAddInformation, and the list is refreshed after a
 * successful paste.
 */
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste;

namespace NorvoFen.Main.Main.AreaSection.Operations.ParagraphColumn
{
    internal sealed class AreaListPasteParagraphColumnController
    {
        private readonly AreaArticleListUserControl _owner;


        public AreaListPasteParagraphColumnController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// A failed paste leaves the list as it is. On success, a paste onto the same page calls
        /// RefillAll, and any other paste calls Refill.
        /// </summary>
        public void PasteParagraphColumns()
        {
            ParagraphColumnAddInformation info = AreaListAddParagraphColumnController.CreateAddInformation(_owner);

            if (new ParagraphColumnPasteController(_owner).PasteParagraphColumn(info))
            {
                if (info.IsOnSamePage())
                {
                    _owner.RefillAll();
                }
                else
                {
                    _owner.Refill();
                }
            }
        }
    }
}
