/*
 * Moves a column into another row and keeps its articles in step. SetAndStoreNewParent copies the
 * target row's ID, area, container and page onto the column and stores it. It then gives every
 * article of the column the same values plus the column's ID and stores each one. It stores even
 * when the parent is unchanged.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Container.Move;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Move
{
    internal static class ParagraphColumnMoveController
    {
        public static void SetAndStoreNewParent(WebParagraphColumn item, WebParagraph newParent)
        {
            item.ParagraphID = newParent.ID;
            item.AreaName = newParent.AreaName;
            item.ContainerID = newParent.ContainerID;
            item.PageID = newParent.PageID;
            item.Store();

            item
                .GetArticles()
                .ForEach(article =>
                {
                    article.ParagraphID = newParent.ID;
                    article.ParagraphColumnID = item.ID;
                    article.AreaName = newParent.AreaName;
                    article.ContainerID = newParent.ContainerID;
                    article.PageID = newParent.PageID;
                    article.Store();
                });
        }
    }
}
