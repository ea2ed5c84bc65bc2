/*
 * Cuts one paragraph column picked in the preview and supplies the column existence check that the
 * delete controller also uses. It checks the context, looks the column up by ContextID, verifies
 * it and passes it to ParagraphColumnCutController as a one-element array.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Cut;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.CommandRouting.Core;
using SolsaRel.General.SecurityTask;

namespace NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn
{
    internal sealed class PreviewParagraphColumnCutController
    {
        private readonly IUpdateUI _owner;


        public PreviewParagraphColumnCutController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void CutParagraphColumn(ParagraphColumnAddInformation information)
        {
            // ContextID is read as a column ID, so any context other than Column throws.
            if (information.Context != ArticleAddContext.Column)
            {
                throw new ArgumentOutOfRangeException("Context", information.Context,
                    "Unerwarteter Kontext beim Paragraph-Column-Ausschneiden.");
            }

            var webProject = MainHost.Instance.WebProject;
            // Despite its name, paragraph holds the WebParagraphColumn that was looked up.
            var paragraph = webProject.ParagraphColumnManager.GetParagraphColumnByID(information.ContextID);

            CheckParagraphColumnExists(information.ContextID, paragraph);
            new ParagraphColumnCutController(_owner).CutParagraphColumns(new[] {paragraph});
        }


        internal static void CheckParagraphColumnExists(int paragraphColumnID,
            WebParagraphColumn paragraphColumn)
        {
            // Throws ZpMainException with the ParagraphColumnNotFound resource text and the ID
            // when EmptyHelper reports the column null or empty.
            if (EmptyHelper.IsNullOrEmpty(paragraphColumn))
            {
                throw new ZpMainException(
                    String.Format(Resources.ParagraphColumnNotFound, paragraphColumnID));
            }
        }
    }
}
