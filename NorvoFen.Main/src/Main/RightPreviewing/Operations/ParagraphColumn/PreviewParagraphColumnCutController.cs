/*
 * Cuts one paragraph column addressed from the preview and hosts the column existence check that
 * the column delete controller also uses. The request must carry the Column context; the column is
 * looked up by ContextID, checked, and handed as a one-element array to
 * ParagraphColumnCutController.CutParagraphColumns.
 */
using System;

using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Cut;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.ParagraphColumn
{
    internal sealed class PreviewParagraphColumnCutController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewParagraphColumnCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutParagraphColumn([NotNull] ParagraphColumnAddInformation information)
        {
            // Any other context is rejected with ArgumentOutOfRangeException before the project is
            // read.
            if (information.Context != ArticleAddContext.Column)
            {
                throw new ArgumentOutOfRangeException(nameof(information.Context), information.Context, "Unerwarteter Kontext beim Paragraph-Column-Ausschneiden.");
            }

            WebProject project = AppHost.MainHost.Instance.Project;
            WebParagraphColumn paragraphColumn = project.ParagraphColumnManager.GetParagraphColumnByID(information.ContextID);
            CheckParagraphColumnExists(information.ContextID, paragraphColumn);
            // Reached only after the check has passed; no build command or UI refresh follows the
            // cut here.
            new ParagraphColumnCutController(_owner).CutParagraphColumns(new[] { paragraphColumn });
        }

        /// <summary>
        /// Throws ZpMainException carrying the ParagraphColumnNotFound resource text formatted with
        /// the given ID when EmptyHelper reports the column as null or empty; otherwise it returns
        /// without effect.
        /// </summary>
        internal static void CheckParagraphColumnExists(int paragraphColumnID, [CanBeNull] WebParagraphColumn paragraphColumn)
        {
            if (EmptyHelper.IsNullOrEmpty(paragraphColumn))
            {
                throw new ZpMainException(string.Format(Resources.ParagraphColumnNotFound, paragraphColumnID));
            }
        }
    }
}
