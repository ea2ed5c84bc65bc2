/*
 * Puts the given paragraphs on the clipboard by their IDs and then marks the command-routing state
 * dirty. An empty array does nothing.
 */
using System.Linq;

using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.General.UIUpdating;



namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Copy
    {
    internal sealed class ParagraphCopyController
        {
    private readonly IUpdateUI _owner;



    public ParagraphCopyController(IUpdateUI owner)
            {
            _owner = owner;
            }



    public void CopyParagraphs(WebParagraph[] paragraphs)
            {
            if (paragraphs.Length == 0)
                {
                return;
                }

            // Only the IDs go on the clipboard. The cut controller makes this same call with false
            // instead of true.
            ProducerClipboard.PutParagraphsOnClipboard(paragraphs.Select(s => s.ID).ToIntCollection(), true, null);

            UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
