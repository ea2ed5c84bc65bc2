/*
 * Copies paragraphs by putting their IDs on the producer clipboard with the clone flag set to
 * true, so that a paste clones them. It then tells the command routing engine that command state
 * is dirty.
 */
using System;
using System.Linq;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphCopy
{
    internal sealed class ParagraphCopyController
    {
        private readonly IUpdateUI _owner;

        public ParagraphCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CopyParagraphs(WebParagraph[] paragraphs, Boolean wholeContainer)
        {
            // An empty selection returns before the clipboard is touched.
            if (paragraphs.Length == 0) return;

            App.ProducerClipboard.PutParagraphsOnClipboard(paragraphs.Select(s => s.ID).ToIntCollection(), true, wholeContainer);

            UICommandRoutingEngine.Current.NotifyStateDirty();
        }
    }
}
