namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Gives a new page the content of its project folder's template page (<see cref="WebPage.ProjectFolderTemplatePageID"/>).</summary>
	public class WebPageNewTemplateController
	{
		public WebPageNewTemplateController(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>Copies the containers, rows, columns and articles of the template page to the (stored) page; nothing when the folder has no template page.</summary>
		public void AddTemplateToPage(StoreInformation storeInformation, WebPage page)
		{
			var templatePageID = page.ProjectFolder?.ProjectFolderTemplatePageID ?? 0;
			if (templatePageID <= 0 || templatePageID == page.ID)
			{
				return;
			}

			var templatePage = WebProject.PageManager.GetPageByID(templatePageID);
			if (templatePage != null)
			{
				page.CopyContentFrom(templatePage, storeInformation);
			}
		}
	}
}
