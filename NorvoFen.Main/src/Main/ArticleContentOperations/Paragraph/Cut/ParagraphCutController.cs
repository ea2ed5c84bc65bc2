/*
 * Cuts paragraphs to the clipboard. It first runs an article-edit access check on the first
 * paragraph's page and an edit check on each paragraph, then puts the paragraphs' IDs on the
 * clipboard and marks command state dirty.
 */
using System.Linq;

using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.General.UIUpdating;



namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Cut
    {
    internal sealed class ParagraphCutController
        {
    private readonly IUpdateUI _owner;



    public ParagraphCutController(IUpdateUI owner)
            {
            _owner = owner;
            }



    public void CutParagraphs(WebParagraph[] paragraphs)
            {
            if (paragraphs.Length == 0)
                {
                return;
                }

            // The project and page come from the first paragraph only, so the checks rely on every
            // given paragraph sharing them.
            var webProject = paragraphs[0].WebProject;

            // The using bodies are empty, so each check runs and its result is disposed at once,
            // all before the clipboard call.
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, paragraphs[0].Page))
                {
                }

            foreach (var para in paragraphs)
                {
                using (webProject.AccessControlCentral.Check(AccessOperation.Edit, para))
                    {
                    }
                }

            ProducerClipboard.PutParagraphsOnClipboard(paragraphs.Select(s => s.ID).ToIntCollection(), false, null);

            UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
