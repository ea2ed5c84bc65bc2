/*
 * Cuts one preview paragraph after the same context and existence checks used for copying. It also
 * supplies the shared existence check that the copy and delete controllers call.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Cut;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using NorvoFen.Main.CommandRouting.Core;
using SolsaRel.General.SecurityTask;

namespace NorvoFen.Main.Main.Previewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphCutController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphCutController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void CutParagraph(ParagraphAddInformation information)
        {
            // ContextID is treated as a paragraph ID, so any context other than Paragraph is
            // rejected with an exception.
            if (information.Context != ArticleAddContext.Paragraph)
            {
                throw new ArgumentOutOfRangeException("Context", information.Context,
                    "Unerwarteter Kontext beim Paragraph-Ausschneiden.");
            }

            var webProject = MainHost.Instance.WebProject;
            var paragraph = webProject.ParagraphManager.GetParagraphByID(information.ContextID);

            CheckParagraphExists(information.ContextID, paragraph);
            // As with copy, no rebuild or UI refresh happens here.
            new ParagraphCutController(_owner).CutParagraphs(new[] {paragraph});
        }


        /// <summary>
        /// Throws ZpMainException with the ParagraphNotFound resource text, formatted with the ID,
        /// when EmptyHelper reports the paragraph null or empty. Otherwise it returns without
        /// effect.
        /// </summary>
        internal static void CheckParagraphExists(int paragraphID, WebParagraph paragraph)
        {
            if (EmptyHelper.IsNullOrEmpty(paragraph))
            {
                throw new ZpMainException(String.Format(Resources.ParagraphNotFound, paragraphID));
            }
        }
    }
}
