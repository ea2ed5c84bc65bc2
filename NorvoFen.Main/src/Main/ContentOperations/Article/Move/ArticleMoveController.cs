/*
 * Reassigns an article to a new paragraph column by copying that column's ID, paragraph ID, area
 * name and page ID onto the article, then stores it.
 */
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Main.ContentOperations.Article.Move
{
    internal static class ArticleMoveController
    {
        public static void SetAndStoreNewParent(WebArticle item, WebParagraphColumn newParent)
        {
            item.ParagraphColumnID = newParent.ID;
            item.ParagraphID = newParent.ParagraphID;
            item.AreaName = newParent.AreaName;
            item.PageID = newParent.PageID;
            // All four location fields are set before this single Store call, so the stored
            // article never pairs the new column with the old page or area.
            item.Store(null);
        }
    }
}
