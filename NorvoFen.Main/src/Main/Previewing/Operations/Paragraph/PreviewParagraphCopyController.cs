/*
 * Copies one preview paragraph. It checks that the context is a paragraph, looks the paragraph up
 * by ContextID, verifies it and passes it to ParagraphCopyController as a one-element array.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Copy;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using NorvoFen.Main.CommandRouting.Core;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphCopyController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void CopyParagraph(ParagraphAddInformation information)
        {
            // ContextID is read as a paragraph ID, so only a Paragraph context is accepted and any
            // other throws.
            if (information.Context != ArticleAddContext.Paragraph)
            {
                throw new ArgumentOutOfRangeException("Context", information.Context,
                    "Unerwarteter Kontext beim Paragraph-Kopieren.");
            }

            var webProject = MainHost.Instance.WebProject;
            var paragraph = webProject.ParagraphManager.GetParagraphByID(information.ContextID);

            PreviewParagraphCutController.CheckParagraphExists(information.ContextID, paragraph);
            // No page rebuild or UI refresh follows the copy.
            new ParagraphCopyController(_owner).CopyParagraphs(new[] {paragraph});
        }
    }
}
