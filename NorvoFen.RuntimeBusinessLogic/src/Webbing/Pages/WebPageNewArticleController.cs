namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Gives a new page the articles its parent page hands down to its child pages
	/// (<see cref="PageContent.Articles.Core.WebArticle.UseInheritanceToChildren"/>), as inherited copies.
	/// </summary>
	public class WebPageNewArticleController
	{
		public WebPageNewArticleController(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		public void AddDefaultArticleToPage(StoreInformation storeInformation, WebPage page)
		{
			var parent = page.ParentPage;
			if (parent == null || parent.IsProjectFolder)
			{
				return;
			}

			foreach (var source in WebProject.ArticleManager.GetArticles(parent, false).Where(a => a.UseInheritanceToChildren))
			{
				storeInformation?.Cancelable?.CheckThrowCancel();

				// The copy stands in a container, paragraph and column of its own in the same area of the new page.
				var area = source.AreaNameIntelligent;
				var container = new WebContainer(WebProject) { AreaName = area, Page = page };
				container.Store(storeInformation);
				var paragraph = new WebParagraph(WebProject) { AreaName = area, Page = page, Container = container };
				paragraph.Store(storeInformation);
				var column = new WebParagraphColumn(WebProject) { AreaName = area, Page = page, Container = container, Paragraph = paragraph };
				column.Store(storeInformation);

				var copy = source.Clone();
				copy.Page = page;
				copy.Container = container;
				copy.Paragraph = paragraph;
				copy.ParagraphColumn = column;
				copy.InheritedFromArticleID = source.ID;
				copy.UseInheritanceFromParent = true;
				copy.Store(storeInformation);
			}
		}
	}
}
