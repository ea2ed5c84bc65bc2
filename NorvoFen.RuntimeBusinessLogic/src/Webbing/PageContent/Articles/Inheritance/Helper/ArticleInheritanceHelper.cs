namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	public static class ArticleInheritanceHelper
	{
		/// <summary>
		/// The article an inherited article shows: up its <see cref="WebArticle.InheritedFromArticleID"/>s to
		/// the first that is not itself inherited; null when one of them is gone.
		/// </summary>
		public static WebArticle GetEffectiveInheritedFromArticle(WebArticle article)
		{
			var result = article;
			while (result != null && result.IsRealGhostArticle)
			{
				result = result.WebProject.ArticleManager.GetArticleByID(result.InheritedFromArticleID);
			}

			return result;
		}
	}
}
