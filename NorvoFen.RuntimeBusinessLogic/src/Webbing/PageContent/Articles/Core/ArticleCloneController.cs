namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>Copies articles (as made by <see cref="WebArticle.Clone()"/>) onto a page.</summary>
	public static class ArticleCloneController
	{
		/// <summary>
		/// Stores the copy on the page; as symlink it shows the source. The assets the fields name
		/// are those of the project: within a project the copy uses the same ones.
		/// </summary>
		/// <param name="progress">Not used by a copy within a project; may be null.</param>
		public static void CopyAndStoreDeepIncludingAssets(WebArticle target, WebArticle source, WebPage page, object progress = null,
			StoreInformation storeInformation = null, bool asSymlink = false)
		{
			// A copy is a new article (a clone for a project keeps the source's IDs).
			target.ID = 0;
			target.ObjectID = null;
			target.Page = page;
			target.Store(storeInformation ?? StoreInformation.All);
			if (asSymlink)
			{
				SymlinkStore.SetTarget(target.WebProject, SymlinkElementType.Article, target.ID, source.ID);
			}
		}
	}
}
