/*
 * Cuts paragraph columns from an area list by handing them as an array to
 * ParagraphColumnCutController, with a wait cursor shown on the owning list while it runs.
 */
using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Cut;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.AreaSection.Operations.ParagraphColumn
{
    internal sealed class AreaListCutParagraphColumnController
    {
        private readonly AreaArticleListUserControl _owner;


        public AreaListCutParagraphColumnController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The sequence is read once by ToArray, and the using block disposes the wait cursor
        /// whether the cut returns normally or throws.
        /// </summary>
        public void CutParagraphColumns(IEnumerable<WebParagraphColumn> paragraphColumns)
        {
            using (new WaitCursor(_owner))
            {
                new ParagraphColumnCutController(_owner).CutParagraphColumns(paragraphColumns.ToArray());
            }
        }
    }
}
