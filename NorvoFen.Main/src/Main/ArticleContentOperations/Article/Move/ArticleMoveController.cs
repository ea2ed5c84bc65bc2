/*
 * Reattaches an article to a paragraph column by copying the column's ID, paragraph ID, area name
 * and page ID onto it, then storing it.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Move {
	internal static class ArticleMoveController {
		public static void SetAndStoreNewParent(WebArticle item,
												WebParagraphColumn newParent) {
			item.ParagraphColumnID = newParent.ID;
			item.ParagraphID = newParent.ParagraphID;
			item.AreaName = newParent.AreaName;
			item.PageID = newParent.PageID;
			item.Store();
		}
	}
}
