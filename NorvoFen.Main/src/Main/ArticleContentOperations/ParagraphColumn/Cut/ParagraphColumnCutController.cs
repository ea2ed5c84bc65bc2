/*
 * Checks edit rights for the cut, first on the page of the first column and then on each column,
 * and only after that puts the column IDs on the producer clipboard as a cut and marks the command
 * state dirty.
 */
using System.Linq;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Cut
{
    internal sealed class ParagraphColumnCutController
    {
        private readonly IUpdateUI _owner;

        public ParagraphColumnCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutParagraphColumns(WebParagraphColumn[] paragraphColumns)
        {
            if (paragraphColumns.Length > 0)
            {
                var webProject = paragraphColumns[0].WebProject;
                // These checks have empty bodies, so each scope is disposed at once; if one
                // throws, the clipboard keeps its old content.
                using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, paragraphColumns[0].Page))
                {
                }

                foreach (var container in paragraphColumns)
                {
                    using (webProject.AccessControlCentral.Check(AccessOperation.Edit, container))
                    {
                    }
                }

                // Passing false marks a cut, so a later paste moves these columns and clears the
                // clipboard.
                ProducerClipboard.PutParagraphColumnsOnClipboard(
                    paragraphColumns.Select(s => s.ID)
                        .ToIntCollection(),
                    false);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
}
