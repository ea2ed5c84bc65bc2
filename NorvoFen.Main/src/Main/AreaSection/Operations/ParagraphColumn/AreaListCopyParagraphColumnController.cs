/*
 * Copies paragraph columns from an area list by passing them as an array to
 * ParagraphColumnCopyController, with a wait cursor shown on the owning list.
 */
using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Copy;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.AreaSection.Operations.ParagraphColumn
{
    internal sealed class AreaListCopyParagraphColumnController
    {
        private readonly AreaArticleListUserControl _owner;


        public AreaListCopyParagraphColumnController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// ToArray reads the columns once before the copy starts, and the using block disposes the
        /// wait cursor even when the copy throws.
        /// </summary>
        public void CopyParagraphColumns(IEnumerable<WebParagraphColumn> columns)
        {
            using (new WaitCursor(_owner))
            {
                new ParagraphColumnCopyController(_owner).CopyParagraphColumns(columns.ToArray());
            }
        }
    }
}
