/*
 * Holds the IUpdateUI owner passed to its constructor in a read-only field.
 */
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Article
{
    internal sealed class PreviewArticleExternalController
    {
        private readonly IUpdateUI _owner;


        public PreviewArticleExternalController(IUpdateUI owner)
        {
            _owner = owner;
        }
    }
}
