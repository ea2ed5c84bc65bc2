namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// Operations that are not allowed on articles that show another article: an article taken
	/// over from a parent page (inherited) is not pasted, its original is.
	/// </summary>
	public static class ForbiddenArticleOperationsSymlinkChecker
	{
		public static bool AllowPasteArticle(WebArticle article)
		{
			return article != null && article.InheritedFromArticleID <= 0;
		}

		public static bool AllowPasteArticle(ArticleModel article)
		{
			return article != null && article.InheritedFromArticleID <= 0;
		}
	}
}
