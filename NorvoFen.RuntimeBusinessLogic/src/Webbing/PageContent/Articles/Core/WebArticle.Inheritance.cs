namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	public partial class WebArticle
	{
		/// <summary>
		/// Whether the article is a copy that a page got from its parent page's article and that still
		/// follows it (<see cref="UseInheritanceFromParent"/>); its editor shows that it is inherited.
		/// </summary>
		public bool IsRealGhostArticle => UseInheritanceFromParent && InheritedFromArticleID > 0;
	}
}
