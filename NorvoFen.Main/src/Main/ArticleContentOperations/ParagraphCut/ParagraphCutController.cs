/*
 * Cuts paragraphs. After the access checks, it puts their IDs on the producer clipboard with the
 * clone flag set to false, so that a paste moves them instead of cloning them, and then it marks
 * command state as dirty.
 */
using System;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphCut
{
    internal sealed class ParagraphCutController
    {
        private readonly IUpdateUI _owner;

        public ParagraphCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutParagraphs(WebParagraph[] paragraphs, Boolean wholeContainer)
        {
            if (paragraphs.Length == 0) return;

            var webProject = paragraphs[0].WebProject;

            // The empty using blocks only run the checks: EditArticle on the first paragraph's
            // page, then Edit on every paragraph. All of them use the first paragraph's project
            // and all finish before the clipboard is touched.
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, paragraphs[0].Page))
            {
            }

            foreach (var paragraph in paragraphs)
            {
                using (webProject.AccessControlCentral.Check(AccessOperation.Edit, paragraph))
                {
                }
            }

            App.ProducerClipboard.PutParagraphsOnClipboard(paragraphs.Select(s => s.ID).ToIntCollection(), false, wholeContainer);

            UICommandRoutingEngine.Current.NotifyStateDirty();
        }
    }
}
