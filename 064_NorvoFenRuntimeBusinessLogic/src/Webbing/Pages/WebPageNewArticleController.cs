namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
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

				var copy = source.Clone();
				copy.Page = page;
				copy.ContainerID = 0;
				copy.ParagraphID = 0;
				copy.ParagraphColumnID = 0;
				copy.InheritedFromArticleID = source.ID;
				copy.UseInheritanceFromParent = true;
				copy.Store(storeInformation);
			}
		}
	}
}
