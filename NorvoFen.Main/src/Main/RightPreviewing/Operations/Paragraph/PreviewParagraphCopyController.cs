/*
 * Copies one paragraph addressed from the preview by handing it, as a one-element array, to
 * ParagraphCopyController.CopyParagraphs. The request must carry the Paragraph context, and the
 * paragraph is looked up by ContextID and checked for existence before the copy.
 */
using System;

using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Copy;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphCopyController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CopyParagraph([NotNull] ParagraphAddInformation information)
        {
            // Any other context, including Article or Column, is rejected with
            // ArgumentOutOfRangeException before any lookup takes place.
            if (information.Context != ArticleAddContext.Paragraph)
            {
                throw new ArgumentOutOfRangeException(nameof(information.Context), information.Context, "Unerwarteter Kontext beim Paragraph-Kopieren.");
            }

            WebProject project = AppHost.MainHost.Instance.Project;
            WebParagraph paragraph = project.ParagraphManager.GetParagraphByID(information.ContextID);
            // Reuses the cut controller's check, which throws ZpMainException when EmptyHelper
            // reports the lookup result as null or empty, so CopyParagraphs never receives a
            // missing paragraph.
            PreviewParagraphCutController.CheckParagraphExists(information.ContextID, paragraph);
            new ParagraphCopyController(_owner).CopyParagraphs(new[] { paragraph });
        }
    }
}
