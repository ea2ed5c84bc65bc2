/*
 * Pastes articles into an area article list at the place the article add context builder derives
 * from the current selection. The list is rebuilt after a successful paste.
 */
#region

using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.RightAreaSection.Combined;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListPasteArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListPasteArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void PasteArticles(bool asSymlink)
        {
            var pasteInfo = AreaListAddArticleController.CreateAddInformation(_owner);

            // The symlink flag is the only change made to the add context before it goes to the
            // paste controller.
            pasteInfo.AsSymlink = asSymlink;

            bool success = new ArticlePasteController(_owner).PasteArticle(pasteInfo);

            if (success)
            {
                // RefillAll is used when IsOnSamePage reports true, and Refill otherwise. Nothing
                // is refilled after a failed paste.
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
