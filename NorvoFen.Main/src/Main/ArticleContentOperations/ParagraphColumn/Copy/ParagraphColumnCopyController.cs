/*
 * Puts the IDs of the given paragraph columns on the producer clipboard as a copy and marks the
 * command routing state dirty; an empty array does nothing.
 */
using System.Linq;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Copy
{
    internal sealed class ParagraphColumnCopyController
    {
        private readonly IUpdateUI _owner;

        public ParagraphColumnCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CopyParagraphColumns(WebParagraphColumn[] paragraphColumns)
        {
            if (paragraphColumns.Length > 0)
            {
                // Passing true marks a copy; the paste controller reads this through IsCopy, then
                // pastes duplicates and leaves the clipboard in place.
                ProducerClipboard.PutParagraphColumnsOnClipboard(
                    paragraphColumns.Select(s => s.ID)
                        .ToIntCollection(),
                    true);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
}
