/*
 * Keeps the IUpdateUI owner given at construction and offers move-up and move-down entry points
 * that take an article ID.
 */
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Article
{
    internal sealed class PreviewArticleMoveUpDownController
    {
        private readonly IUpdateUI _owner;


        public PreviewArticleMoveUpDownController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void MoveArticleUp(int articleID)
        {
        }


        public void MoveArticleDown(int articleID)
        {
        }
    }
}
