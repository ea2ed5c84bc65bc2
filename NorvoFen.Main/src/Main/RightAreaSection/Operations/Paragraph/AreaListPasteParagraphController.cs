/*
 * Pastes paragraphs into an area article list at the place the paragraph add context builder
 * derives from the current selection, then rebuilds the list if the paste succeeds.
 */
#region

using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.RightAreaSection.Combined;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Paragraph
{
    internal sealed class AreaListPasteParagraphController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListPasteParagraphController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void PasteParagraphs(bool asSymlink)
        {
            var pasteInfo = AreaListAddParagraphController.CreateAddInformation(_owner);

            // The symlink flag is the only thing added to the built context before it goes to the
            // paste controller.
            pasteInfo.AsSymlink = asSymlink;

            bool success = new ParagraphPasteController(_owner).PasteParagraph(pasteInfo);

            if (success)
            {
                // A successful paste uses RefillAll when IsOnSamePage reports true, and Refill
                // otherwise.
                if (pasteInfo.IsOnSamePage())
                {
                    _owner.RefillAll(null, true);
                }
                else
                {
                    _owner.Refill(null, true);
                }
            }
        }

        #endregion
    }
}
