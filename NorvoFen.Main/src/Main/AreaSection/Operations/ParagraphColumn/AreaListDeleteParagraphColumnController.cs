/*
 * Deletes paragraph columns from an area list through ParagraphColumnDeleteController, passing
 * optional delete settings, and only when at least one column is supplied.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Delete;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.AreaSection.Operations.ParagraphColumn
{
    internal sealed class AreaListDeleteParagraphColumnController
    {
        private readonly AreaArticleListUserControl _owner;


        public AreaListDeleteParagraphColumnController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The columns are read once into an array. An empty input returns without creating a
        /// delete controller, and info may stay null.
        /// </summary>
        public void DeleteParagraphColumns(IEnumerable<WebParagraphColumn> paragraphColumns, ParagraphColumnDeleteInformation info = null)
        {
            var paragraphCols = paragraphColumns.ToArray();
            if (paragraphCols.Any())
                new ParagraphColumnDeleteController(_owner).DeleteParagraphColumns(paragraphCols, info);
        }
    }
}
