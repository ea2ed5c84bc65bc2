namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>
	/// Tells before a delete whether elements hold articles that other articles show (symlink
	/// targets): deleting them deletes those symlinks too.
	/// </summary>
	public class ArticleSymlinkTargetChecker
	{
		public bool DoesContainSymlinkTargetArticles(IEnumerable<WebArticle> articles)
		{
			return articles != null && articles.Any(a => a != null && a.IsTarget);
		}

		/// <summary>For containers, paragraphs and columns: the articles inside them.</summary>
		public bool DoesContainSymlinkTargetArticles(IEnumerable<WebPageContentEntity> entities)
		{
			return entities != null && entities.Any(e => e != null && DoesContainSymlinkTargetArticles(e.GetArticles()));
		}

		/// <summary>For a page: its articles and those of its child pages.</summary>
		public bool DoesContainSymlinkTargetArticles(WebPage page)
		{
			if (page == null)
			{
				return false;
			}

			return DoesContainSymlinkTargetArticles(page.WebProject.ArticleManager.GetArticlesWhere(@"PageID", page.ID, false)) ||
			       page.PageManager.GetPageChildPages(page, PageActiveMode.All, PageVisibleMode.All).Any(DoesContainSymlinkTargetArticles);
		}
	}
}
