/*
 * Cuts one paragraph addressed from the preview and hosts the paragraph existence check that the
 * copy and delete controllers also use. CutParagraph rejects any context other than Paragraph,
 * looks the paragraph up by ContextID, checks it and passes it as a one-element array to
 * ParagraphCutController.CutParagraphs.
 */
using System;

using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Cut;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph
{
    internal sealed class PreviewParagraphCutController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutParagraph([NotNull] ParagraphAddInformation information)
        {
            if (information.Context != ArticleAddContext.Paragraph)
            {
                throw new ArgumentOutOfRangeException(nameof(information.Context), information.Context, "Unerwarteter Kontext beim Paragraph-Ausschneiden.");
            }

            WebProject project = AppHost.MainHost.Instance.Project;
            WebParagraph paragraph = project.ParagraphManager.GetParagraphByID(information.ContextID);
            CheckParagraphExists(information.ContextID, paragraph);
            // Reached only after the check has passed; unlike paste, no build command or UI
            // refresh follows the cut here.
            new ParagraphCutController(_owner).CutParagraphs(new[] { paragraph });
        }

        /// <summary>
        /// Throws ZpMainException carrying the ParagraphNotFound resource text formatted with the
        /// given ID when EmptyHelper reports the paragraph as null or empty; otherwise it returns
        /// without effect.
        /// </summary>
        internal static void CheckParagraphExists(int paragraphID, [CanBeNull] WebParagraph paragraph)
        {
            if (EmptyHelper.IsNullOrEmpty(paragraph))
            {
                throw new ZpMainException(string.Format(Resources.ParagraphNotFound, paragraphID));
            }
        }
    }
}
